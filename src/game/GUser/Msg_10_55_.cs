/*
 * Receives a repeated message field, cJList, at tag 1. Each element is an MCJObj that protobuf-net
 * decodes as a length-prefixed sub-message and appends to the readonly list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The player's medals (reply 10/55).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_55_")]
    public class Msg_10_55_ : IExtensible
    {
        public Msg_10_55_() {}
        
        /// <summary>
        /// The list has no setter, so it is never null. Zero elements means field 1 was absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MCJObj> _cJList = new global::System.Collections.Generic.List<MCJObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"cJList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MCJObj> cJList
        {
            get { return _cJList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
