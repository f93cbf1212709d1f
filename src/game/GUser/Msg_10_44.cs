/*
 * Carries two optional integers, curVersion under tag 1 and plamId under tag 2, each written as a
 * varint only when non-zero.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_44")]
    public class Msg_10_44 : IExtensible
    {
        public Msg_10_44() {}
        
        private int _curVersion = default(int);
        /// <summary>
        /// Because zero equals the DefaultValue, a curVersion of 0 is not sent and the reader
        /// cannot tell it from an absent one; a value of 200 would encode as 0x08 0xC8 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curVersion
        {
            get { return _curVersion; }
            set { _curVersion = value; }
        }
        private int _plamId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"plamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int plamId
        {
            get { return _plamId; }
            set { _plamId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
