/*
 * Defines a protobuf contract with one repeated integer field, diCards under tag 1. Its backing
 * list is created at construction, so it is never null, and deserialization appends to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game.GGame
{
	[Serializable, ProtoContract(Name="Msg_60_12_")]
	public class Msg_60_12_ : IExtensible
	{
		private readonly List<int> _diCards = new List<int>();
		private IExtension extensionObject;

		public Msg_60_12_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, Name="diCards", DataFormat = DataFormat.TwosComplement)]
		public List<int> diCards
		{
			get
			{
				return this._diCards;
			}
		}
	}
}
