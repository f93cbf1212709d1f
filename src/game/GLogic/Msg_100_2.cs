/*
 * Defines a protobuf contract carrying nine fields under tags 1 to 9: a repeated list of long ids,
 * a long id, a long time value and six integers. Every scalar is optional with a zero default, so
 * zero values are omitted on write and absent ones read back as zero. The uids list exists from
 * construction and is filled by appending. The type has no logic of its own: callers set
 * properties before serializing and read them after deserializing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
  
	[Serializable, ProtoContract(Name="Msg_100_2")]
	public class Msg_100_2 : IExtensible
	{
		private int _roomId;
		/// <summary>
		/// Readonly, so callers can change the contents through uids but cannot replace the list.
		/// Deserializing into a reused instance adds ids after the old ones.
		/// </summary>
		private readonly List<long> _uids = new List<long>();
		private long _zhuangUid;
		private int _scoreType;
		private long _time;
		private int _gameType;
		private int _guoA;
		private int _qiyeGold;
		private int _bFamily4Hei;
		private IExtension extensionObject;

		public Msg_100_2()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="roomId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int roomId
		{
			get
			{
				return this._roomId;
			}
			set
			{
				this._roomId = value;
			}
		}

		/// <summary>
		/// Not packed, so three ids are written as three separate tag-2 entries, each with its own
		/// tag byte.
		/// </summary>
		[ProtoMember(2, Name="uids", DataFormat = DataFormat.TwosComplement)]
		public List<long> uids
		{
			get
			{
				return this._uids;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="zhuangUid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long zhuangUid
		{
			get
			{
				return this._zhuangUid;
			}
			set
			{
				this._zhuangUid = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="scoreType", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int scoreType
		{
			get
			{
				return this._scoreType;
			}
			set
			{
				this._scoreType = value;
			}
		}

		/// <summary>
		/// Held as a long, so values beyond the int range fit. As a varint it grows with magnitude,
		/// up to ten bytes for a negative value.
		/// </summary>
		[ProtoMember(5, IsRequired=false, Name="time", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long time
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

		[ProtoMember(6, IsRequired=false, Name="gameType", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int gameType
		{
			get
			{
				return this._gameType;
			}
			set
			{
				this._gameType = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="guoA", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int guoA
		{
			get
			{
				return this._guoA;
			}
			set
			{
				this._guoA = value;
			}
		}

		[ProtoMember(8, IsRequired=false, Name="qiyeGold", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int qiyeGold
		{
			get
			{
				return this._qiyeGold;
			}
			set
			{
				this._qiyeGold = value;
			}
		}

		/// <summary>
		/// Carried as an int rather than a bool, so any integer value, not only 0 or 1, survives a
		/// round trip.
		/// </summary>
		[ProtoMember(9, IsRequired=false, Name="bFamily4Hei", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int bFamily4Hei
		{
			get
			{
				return this._bFamily4Hei;
			}
			set
			{
				this._bFamily4Hei = value;
			}
		}
	}
}
