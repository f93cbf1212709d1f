/*
 * Defines a protobuf contract with one repeated integer field, onlines under tag 1. It is stored
 * in a list created at construction, and deserialization appends each tag-1 value in wire order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_4")]
	public class Msg_100_4 : IExtensible
	{
		private readonly List<int> _onlines = new List<int>();
		private IExtension extensionObject;

		public Msg_100_4()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, Name="onlines", DataFormat = DataFormat.TwosComplement)]
		public List<int> onlines
		{
			get
			{
				return this._onlines;
			}
		}
	}
}
