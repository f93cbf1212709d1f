/*
 * Defines a protobuf contract of three optional integers, id, img and velue, under tags 1 to 3,
 * each with a zero default. The properties read and write their backing fields directly. Tags not
 * declared here are kept in the extension object, so they survive a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game
{
	[Serializable, ProtoContract(Name="MCJObj")]
	public class MCJObj : IExtensible
	{
		private int _id;
		private int _img;
		private int _velue;
		private IExtension extensionObject;

		public MCJObj()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="id", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="img", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int img
		{
			get
			{
				return this._img;
			}
			set
			{
				this._img = value;
			}
		}

		/// <summary>
		/// The binary encoding matches this field by tag 3, not by the name velue, so renaming the
		/// property does not change the encoded bytes.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="velue", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int velue
		{
			get
			{
				return this._velue;
			}
			set
			{
				this._velue = value;
			}
		}
	}
}
