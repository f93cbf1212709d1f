/*
 * Describes one play at the table with two long player ids, five ints and the played cards list,
 * all optional except the repeated cards at tag 7. protobuf-net matches each field by its tag
 * number, not by where the property sits, so tag 8 after the list is fine. Zero values and an
 * empty list are not written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// Cards were played (reply 60/8): who played, who is next, whether the trick is cleared, its
	/// points and winner.
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_8_")]
	public class Msg_60_8_ : IExtensible
	{
		private long _uid;
		private long _nextUid;
		private int _clear;
		private int _score;
		private int _time;
		private int _biger;
		private readonly List<int> _cards = new List<int>();
		private int _contidui;
		private IExtension extensionObject;

		public Msg_60_8_()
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

		[ProtoMember(2, IsRequired=false, Name="nextUid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long nextUid
		{
			get
			{
				return this._nextUid;
			}
			set
			{
				this._nextUid = value;
			}
		}

		/// <summary>
		/// clear is sent as an int rather than a bool. Its 0 default is omitted from the bytes, so
		/// a reader cannot tell 0 from an absent field.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="clear", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int clear
		{
			get
			{
				return this._clear;
			}
			set
			{
				this._clear = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="score", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int score
		{
			get
			{
				return this._score;
			}
			set
			{
				this._score = value;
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

		/// <summary>
		/// biger is an int, not a long like uid and nextUid, so any value it carries must fit in 32
		/// bits.
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="biger", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int biger
		{
			get
			{
				return this._biger;
			}
			set
			{
				this._biger = value;
			}
		}

		/// <summary>
		/// Repeated field 7 has no DefaultValue and no setter. Each card is written with its own
		/// tag, so three cards cost three tag-value pairs.
		/// </summary>
		[ProtoMember(7, Name="cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get
			{
				return this._cards;
			}
		}

		[ProtoMember(8, IsRequired=false, Name="contidui", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int contidui
		{
			get
			{
				return this._contidui;
			}
			set
			{
				this._contidui = value;
			}
		}
	}
}
