/*
 * Carries two optional integers, state under tag 1 and head under tag 2, each written as a varint
 * only when non-zero.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_40_")]
    public class Msg_10_40_ : IExtensible
    {
        public Msg_10_40_() {}
        
        private int _state = default(int);
        /// <summary>
        /// Because zero is omitted, a message whose state and head are both 0 encodes to an empty
        /// payload and decodes back to the same values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _head = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
