/*
 * Carries the server's answer to a trump declaration as seven optional varint fields, tags 1 to 7,
 * which protobuf-net sets one by one through the public setters while decoding. Fields this class
 * does not declare are kept in the extension object, so they survive a decode followed by a
 * re-encode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// A trump declaration was made (reply 60/2).
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_2_")]
	public class Msg_60_2_ : IExtensible
	{
		private int _zhu;
		private int _doubleXian;
		private long _xianUid;
		private int _gameState;
		private int _time;
		private int _zhuang;
		private int _noXian;
		private IExtension extensionObject;

		public Msg_60_2_()
		{
		}

		/// <summary>
		/// Returns the stored extension object. With createIfMissing true, protobuf-net creates it
		/// on first use, so the field stays null for messages that carry no unknown fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="zhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int zhu
		{
			get
			{
				return this._zhu;
			}
			set
			{
				this._zhu = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="doubleXian", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int doubleXian
		{
			get
			{
				return this._doubleXian;
			}
			set
			{
				this._doubleXian = value;
			}
		}

		/// <summary>
		/// xianUid is a long with tag 3. Under TwosComplement a negative value takes ten bytes on
		/// the wire, while 0 is not written at all.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="xianUid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long xianUid
		{
			get
			{
				return this._xianUid;
			}
			set
			{
				this._xianUid = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="gameState", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int gameState
		{
			get
			{
				return this._gameState;
			}
			set
			{
				this._gameState = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="time", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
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

		[ProtoMember(6, IsRequired=false, Name="zhuang", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int zhuang
		{
			get
			{
				return this._zhuang;
			}
			set
			{
				this._zhuang = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="noXian", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int noXian
		{
			get
			{
				return this._noXian;
			}
			set
			{
				this._noXian = value;
			}
		}
	}
}
