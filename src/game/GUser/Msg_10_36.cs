/*
 * Holds one optional 64-bit hbuid under tag 1; zero matches the DefaultValue and is not written,
 * so a reader cannot tell an unset hbuid from a zero one.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_36")]
    public class Msg_10_36 : IExtensible
    {
        public Msg_10_36() {}
        
        private long _hbuid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hbuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long hbuid
        {
            get { return _hbuid; }
            set { _hbuid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
