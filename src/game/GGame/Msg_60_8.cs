/*
 * Sends the played cards as repeated int field 1, unpacked with one tag per card since IsPacked is
 * not set. An empty list writes nothing, which gives an empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// Plays cards to the trick (request 60/8).
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_8")]
	public class Msg_60_8 : IExtensible
	{
		private readonly List<int> _cards = new List<int>();
		private IExtension extensionObject;

		public Msg_60_8()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, Name="cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get
			{
				return this._cards;
			}
		}
	}
}
