/*
 * Protobuf-net request with a room id and a repeated uid list. The list is fixed at construction,
 * so callers add the invited uids to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// Invites friends into the room roomId (request 20/9).
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_9")]
    public class Msg_20_9 : IExtensible
    {
        private int _roomId;
        /// <summary>
        /// Field 1; a roomId of 0 equals the default and is not sent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"roomId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        /// <summary>
        /// Repeated field 2, unpacked: each uid is a separate tagged varint.
        /// </summary>
        private readonly List<long> _uids = new List<long>();
        [ProtoMember(2, Name = @"uids", DataFormat = DataFormat.TwosComplement)]
        public List<long> uids
        {
            get { return _uids; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
