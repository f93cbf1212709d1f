/*
 * Holds one optional 64-bit hbuid under tag 1 as a varint, left out of the output when zero
 * because that equals the DefaultValue; a value under 128 costs two bytes including its tag.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_37")]
    public class Msg_10_37 : IExtensible
    {
        public Msg_10_37() {}
        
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
