/*
 * Sends one optional integer, goodId, under tag 1 as a varint; a zero goodId equals the
 * DefaultValue and is not written, so a reader cannot tell zero from absent.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_21")]
    public class Msg_10_21 : IExtensible
    {
        public Msg_10_21() {}
        
        private int _goodId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodId
        {
            get { return _goodId; }
            set { _goodId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
