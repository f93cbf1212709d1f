/*
 * Carries an optional 64-bit phone value under tag 1 and an optional 32-bit rand under tag 2, both
 * varints that are omitted when zero.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_43")]
    public class Msg_10_43 : IExtensible
    {
        public Msg_10_43() {}
        
        private long _phone = default(long);
        /// <summary>
        /// As a long this value may exceed int range; a value of 2^35 or more takes six varint
        /// bytes after the 0x08 tag byte, and 2^63 minus 1 takes nine.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private int _rand = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rand
        {
            get { return _rand; }
            set { _rand = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
