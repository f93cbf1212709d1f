/*
 * Defines a protobuf contract wrapping one long uid under tag 1. A uid of 0 equals the declared
 * default, so it is not written and the serialized message is empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_6_")]
	public class Msg_100_6_ : IExtensible
	{
		private long _uid;
		private IExtension extensionObject;

		public Msg_100_6_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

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
	}
}
