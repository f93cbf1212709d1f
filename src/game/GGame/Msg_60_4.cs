/*
 * Sends the buried cards as repeated field 1. The list is created with the object and has no
 * setter, so callers fill it with Add and protobuf-net appends decoded values into it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// Buries cards into the bottom (request 60/4).
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_4")]
	public class Msg_60_4 : IExtensible
	{
		private readonly List<int> _cards = new List<int>();
		private IExtension extensionObject;

		public Msg_60_4()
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
