/*
 * Tells clients who may counter-declare next: two long ids, uid and beforUid, at fields 1 and 3,
 * with time as int field 2. Each is omitted when it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// The next player may counter-declare (chao di) (reply 60/9).
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_9_")]
	public class Msg_60_9_ : IExtensible
	{
		private long _uid;
		private int _time;
		private long _beforUid;
		private IExtension extensionObject;

		public Msg_60_9_()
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

		[ProtoMember(2, IsRequired=false, Name="time", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int time
		{
			get
			{
				return this._time;
			}
			set
			{
				this._time = value;
			}
		}

		/// <summary>
		/// beforUid uses tag 3, so a reader that knows only fields 1 and 2 keeps it as an unknown
		/// field in its extension object rather than failing.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="beforUid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long beforUid
		{
			get
			{
				return this._beforUid;
			}
			set
			{
				this._beforUid = value;
			}
		}
	}
}
