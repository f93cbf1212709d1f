/*
 * Carries a repeated integer list under tag 1 without packing, so each element is written as tag
 * byte 0x08 followed by its varint; two entries 5 and 7 encode as 0x08 0x05 0x08 0x07.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_32_")]
    public class Msg_10_32_ : IExtensible
    {
        public Msg_10_32_() {}
        
        private readonly global::System.Collections.Generic.List<int> _task = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"task", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> task
        {
            get { return _task; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
