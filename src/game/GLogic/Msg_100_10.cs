/*
 * Defines a protobuf contract with one long id and two integers under tags 1 to 3, each read and
 * written directly through its property. The DefaultValue attributes leave zero values off the
 * wire, so to a reader a zero freeDouTime or huanLeDou looks the same as a missing field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_10")]
	public class Msg_100_10 : IExtensible
	{
		private long _uid;
		private int _freeDouTime;
		private int _huanLeDou;
		private IExtension extensionObject;

		public Msg_100_10()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// Encoded as a varint, so a uid of 1 takes one value byte plus a one-byte tag.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="uid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long uid
		{
			get
			{
				return this._uid;
			}
			set
			{
				this._uid = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="freeDouTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int freeDouTime
		{
			get
			{
				return this._freeDouTime;
			}
			set
			{
				this._freeDouTime = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="huanLeDou", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int huanLeDou
		{
			get
			{
				return this._huanLeDou;
			}
			set
			{
				this._huanLeDou = value;
			}
		}
	}
}
