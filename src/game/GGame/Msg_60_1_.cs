/*
 * Protobuf-net reply that opens a hand. It has six optional int or long fields followed by the
 * dealt card list. Each scalar left at 0 is omitted from the wire and reads back as 0, so a 0 here
 * can mean either "sent as 0" or "not sent".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// A hand starts (reply 60/1): dealer, stakes, the level of each side and the dealt cards.
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_1_")]
	public class Msg_60_1_ : IExtensible
	{
		/// <summary>
		/// All scalars start at 0, matching their DefaultValue attributes. The card list is created
		/// once and exposed without a setter.
		/// </summary>
		private long _curZhuangUid;
		private int _qiyueGold;
		private int _curZhu;
		private int _site1Zhu;
		private int _site2Zhu;
		private int _eddDou;
		private readonly List<int> _cards = new List<int>();
		private IExtension extensionObject;

		public Msg_60_1_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="curZhuangUid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long curZhuangUid
		{
			get
			{
				return this._curZhuangUid;
			}
			set
			{
				this._curZhuangUid = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="qiyueGold", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int qiyueGold
		{
			get
			{
				return this._qiyueGold;
			}
			set
			{
				this._qiyueGold = value;
			}
		}

		/// <summary>
		/// Field 3, the level rank of the hand.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="curZhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int curZhu
		{
			get
			{
				return this._curZhu;
			}
			set
			{
				this._curZhu = value;
			}
		}

		/// <summary>
		/// Fields 4 and 5 carry the level of each side.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name="site1Zhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int site1Zhu
		{
			get
			{
				return this._site1Zhu;
			}
			set
			{
				this._site1Zhu = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="site2Zhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int site2Zhu
		{
			get
			{
				return this._site2Zhu;
			}
			set
			{
				this._site2Zhu = value;
			}
		}

		/// <summary>
		/// Field 6; 0 is the default and is not sent.
		/// </summary>
		[ProtoMember(6, IsRequired=false, Name="eddDou", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int eddDou
		{
			get
			{
				return this._eddDou;
			}
			set
			{
				this._eddDou = value;
			}
		}

		/// <summary>
		/// Repeated field 7 without IsPacked: each card code is its own tagged varint.
		/// Deserialisation appends to the list built in the field initialiser, and an empty deal
		/// leaves it empty rather than null.
		/// </summary>
		[ProtoMember(7, Name="cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get
			{
				return this._cards;
			}
		}
	}
}
