/*
 * Defines a protobuf contract with one repeated integer field, familys under tag 1. It is kept in
 * a readonly list that is never null, and deserialization fills it by appending.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_8_")]
	public class Msg_100_8_ : IExtensible
	{
		private readonly List<int> _familys = new List<int>();
		private IExtension extensionObject;

		public Msg_100_8_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, Name="familys", DataFormat = DataFormat.TwosComplement)]
		public List<int> familys
		{
			get
			{
				return this._familys;
			}
		}
	}
}
