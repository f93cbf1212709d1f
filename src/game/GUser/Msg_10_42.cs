/*
 * Holds one optional integer, sex, under tag 1 as a varint; zero matches the DefaultValue, so it
 * is omitted on write, and a reader that receives nothing sees 0.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_42")]
    public class Msg_10_42 : IExtensible
    {
        public Msg_10_42() {}
        
        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
