/*
 * Holds a single optional integer, topVersion, under tag 1; at zero it matches the DefaultValue
 * and is omitted, so a reader receiving an empty payload gets topVersion 0.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_30")]
    public class Msg_10_30 : IExtensible
    {
        public Msg_10_30() {}
        
        private int _topVersion = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"topVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int topVersion
        {
            get { return _topVersion; }
            set { _topVersion = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
