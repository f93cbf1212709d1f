/*
 * Defines a protobuf contract with two long ids, a time value and two repeated integer fields
 * under tags 2 through 6. Tag 1 is not declared here, so incoming data under tag 1 lands in the
 * extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
  
	[Serializable, ProtoContract(Name="Msg_60_11_")]
	public class Msg_60_11_ : IExtensible
	{
		private long _uid;
		/// <summary>
		/// Created up front and readonly, so cards and allCards are never null. protobuf-net fills
		/// them through the get-only properties by appending, so deserializing into a used instance
		/// adds to the old items instead of replacing them.
		/// </summary>
		private readonly List<int> _cards = new List<int>();
		private readonly List<int> _allCards = new List<int>();
		private long _nextUid;
		private int _time;
		private IExtension extensionObject;

		public Msg_60_11_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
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

		/// <summary>
		/// The list is not packed, so each element is written as its own tag-3 varint. Under
		/// TwosComplement a negative value takes ten bytes.
		/// </summary>
		[ProtoMember(3, Name="cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get
			{
				return this._cards;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="nextUid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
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
		/// Declared after time, but the wire order follows its tag, 6.
		/// </summary>
		[ProtoMember(6, Name="allCards", DataFormat = DataFormat.TwosComplement)]
		public List<int> allCards
		{
			get
			{
				return this._allCards;
			}
		}
	}
}
