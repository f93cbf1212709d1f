/*
 * Declares the protobuf-net contract Msg_30_0_, whose only payload is a repeated list of Task
 * sub-messages under tag 1; the list is never null, and deserialization appends to it.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace game.GTask
{
    [Serializable, ProtoContract(Name = @"Msg_30_0_")]
    public class Msg_30_0_ : IExtensible
    {
        private readonly List<Task> _tasks = new List<Task>();
        [ProtoMember(1, Name = @"tasks", DataFormat = DataFormat.Default)]
        public List<Task> tasks
        {
            get { return _tasks; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
