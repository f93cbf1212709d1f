/*
 * Carries two optional integers, state under tag 1 and sex under tag 2, both written as varints
 * and skipped when zero.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_42_")]
    public class Msg_10_42_ : IExtensible
    {
        public Msg_10_42_() {}
        
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _sex = default(int);
        /// <summary>
        /// Tag 2 with wire type 0 gives tag byte 0x10, so a sex of 1 encodes as 0x10 0x01; with
        /// state also set to 1, the whole payload is 0x08 0x01 0x10 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
