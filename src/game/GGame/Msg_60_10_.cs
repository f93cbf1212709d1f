/*
 * Protobuf-net reply with two optional varint fields, state and uid. A state of 0 equals the
 * default and is not written, so the receiver reads a missing state as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// A player switched auto-play on or off (reply 60/10).
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_10_")]
	public class Msg_60_10_ : IExtensible
	{
		/// <summary>
		/// Backing fields are declared before the properties here; the wire order comes from the
		/// ProtoMember numbers, not from this order.
		/// </summary>
		private int _state;
		private long _uid;
		private IExtension extensionObject;

		public Msg_60_10_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="state", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int state
		{
			get
			{
				return this._state;
			}
			set
			{
				this._state = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="uid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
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
