/*
 * Wraps one optional Task sub-message under tag 1 as a length-prefixed nested message; a null task
 * writes nothing and reads back as null, so readers must check it before use.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_33_")]
    public class Msg_10_33_ : IExtensible
    {
        public Msg_10_33_() {}
        
        private Task _task;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Task task
        {
            get { return _task; }
            set { _task = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
