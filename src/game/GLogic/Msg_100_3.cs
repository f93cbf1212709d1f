/*
 * Defines a protobuf contract with five fields under tags 1 to 5: an integer roomdId, a repeated
 * list of long uids, a long time and two integers. It shares the names uids, time, gameType and
 * qiyeGold with Msg_100_2 but gives them different tag numbers, so one message cannot be read as
 * the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
  
	[Serializable, ProtoContract(Name="Msg_100_3")]
	public class Msg_100_3 : IExtensible
	{
		private int _roomdId;
		/// <summary>
		/// Created with the instance and never reassigned, so uids is never null, even when the
		/// message carried no ids.
		/// </summary>
		private readonly List<long> _uids = new List<long>();
		private long _time;
		private int _gameType;
		private int _qiyeGold;
		private IExtension extensionObject;

		public Msg_100_3()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// The binary encoding matches fields by tag 1. The Name string roomdId only labels the
		/// field in schema output.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="roomdId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int roomdId
		{
			get
			{
				return this._roomdId;
			}
			set
			{
				this._roomdId = value;
			}
		}

		[ProtoMember(2, Name="uids", DataFormat = DataFormat.TwosComplement)]
		public List<long> uids
		{
			get
			{
				return this._uids;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="time", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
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

		[ProtoMember(4, IsRequired=false, Name="gameType", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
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

		[ProtoMember(5, IsRequired=false, Name="qiyeGold", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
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
	}
}
