/*
 * Protobuf-net request describing the staked game the room owner starts. It has four optional int
 * fields and a repeated uid list. The list has no setter, so a caller fills it with uids.Add on a
 * new instance. On reading, protobuf-net adds the received entries to the list the constructor
 * created.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// The room owner starts a staked game with the players uids (request 20/13).
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_13")]
    public class Msg_20_13 : IExtensible
    {
        private int _gameType;
        [ProtoMember(1, IsRequired = false, Name = @"gameType", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }

        private int _roomId;
        [ProtoMember(2, IsRequired = false, Name = @"roomId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        /// <summary>
        /// Field 3, the stake in coins. 0 is the default and is not sent.
        /// </summary>
        private int _qiyueGold;
        [ProtoMember(3, IsRequired = false, Name = @"qiyueGold", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int qiyueGold
        {
            get { return _qiyueGold; }
            set { _qiyueGold = value; }
        }

        private int _serverId;
        [ProtoMember(4, IsRequired = false, Name = @"serverId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }

        /// <summary>
        /// Repeated field 5 with no IsPacked, so each uid is written as its own tagged varint. An
        /// empty list writes nothing.
        /// </summary>
        private readonly List<long> _uids = new List<long>();
        [ProtoMember(5, Name = @"uids", DataFormat = DataFormat.TwosComplement)]
        public List<long> uids
        {
            get { return _uids; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
