/*
 * Delivers the new hand as repeated int field 2 and the game state as optional field 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// Replaces the hand (reply 60/4), with the game state it is now in.
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_4_")]
	public class Msg_60_4_ : IExtensible
	{
		private int _gameState;
		/// <summary>
		/// The list is readonly and get-only, so decoding appends to it instead of replacing it;
		/// merging into an object that already holds cards keeps the old cards ahead of the new
		/// ones.
		/// </summary>
		private readonly List<int> _cards = new List<int>();
		private IExtension extensionObject;

		public Msg_60_4_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="gameState", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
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

		[ProtoMember(2, Name="cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get
			{
				return this._cards;
			}
		}
	}
}
