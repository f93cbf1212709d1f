using System.IO;

/// <summary>
/// The message bodies of CMsg.msgbody: lower-case wrappers over protobuf-net. It sits in the
/// global namespace on purpose: HandleMessage imports both ProtoBuf and game, so a
/// game.Serializer would be ambiguous with ProtoBuf.Serializer there.
/// </summary>
public static class Serializer {

	/// <summary>
	/// Serializes by the body's runtime type (the static type IExtensible is not a contract). A
	/// null body gives an empty array, which is also what a message with every field at its
	/// default serializes to. HandleMessage.sendMsg never passes null: it leaves msgbody unset
	/// instead, and the receiving side drops a CMsg without msgbody.
	/// </summary>
	public static byte[] serialize(ProtoBuf.IExtensible body) {
		if (body == null) {
			return new byte[0];
		}
		using (MemoryStream stream = new MemoryStream()) {
			ProtoBuf.Serializer.NonGeneric.Serialize(stream, body);
			return stream.ToArray();
		}
	}

	/// <summary>
	/// Reads one message of type T filling all of data. Null or empty data gives a T with every
	/// field at its default, as an empty message does in protobuf.
	/// </summary>
	public static T deserialize<T>(byte[] data) {
		using (MemoryStream stream = new MemoryStream(data == null ? new byte[0] : data, false)) {
			return ProtoBuf.Serializer.Deserialize<T>(stream);
		}
	}
}
