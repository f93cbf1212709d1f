/*
 * Defines a protobuf contract with two optional integers, roomId under tag 1 and gameType under
 * tag 2. Zero is the default for both, so zero values are omitted on write. For example, a message
 * holding roomId 5 and gameType 0 carries only the tag-1 field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_9")]
	public class Msg_100_9 : IExtensible
	{
		private int _roomId;
		private int _gameType;
		private IExtension extensionObject;

		public Msg_100_9()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="roomId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int roomId
		{
			get
			{
				return this._roomId;
			}
			set
			{
				this._roomId = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="gameType", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int gameType
		{
			get
			{
				return this._gameType;
			}
			set
			{
				this._gameType = value;
			}
		}
	}
}
