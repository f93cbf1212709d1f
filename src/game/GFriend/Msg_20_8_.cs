/*
 * Protobuf-net reply holding a list of chat entries, each an embedded Msg_20_7_ message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game.GFriend
{
    /// <summary>
    /// Private chat history (reply to 20/8).
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_8_")]
    public class Msg_20_8_ : IExtensible
    {
        /// <summary>
        /// Read-only list that deserialisation fills; with no history it stays empty, never null.
        /// </summary>
        private readonly List<Msg_20_7_> _chats = new List<Msg_20_7_>();
        [ProtoMember(1, Name = @"chats", DataFormat = DataFormat.Default)]
        public List<Msg_20_7_> chats
        {
            get { return _chats; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
