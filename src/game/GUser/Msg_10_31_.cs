/*
 * Carries a repeated list of Task messages under tag 1; the list is created with the instance and
 * has no setter, so deserialization appends each length-prefixed element, and an empty list
 * produces no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_31_")]
    public class Msg_10_31_ : IExtensible
    {
        public Msg_10_31_() {}
        
        private readonly global::System.Collections.Generic.List<Task> _tasks = new global::System.Collections.Generic.List<Task>();
        [global::ProtoBuf.ProtoMember(1, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Task> tasks
        {
            get { return _tasks; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
