/*
 * Wraps one optional MMiaoShaObj under tag 1, encoded as a length-prefixed nested message; when
 * the property is null nothing is written, and a reader gets null back.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_22_")]
    public class Msg_10_22_ : IExtensible
    {
        public Msg_10_22_() {}
        
        private MMiaoShaObj _miaosha;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"miaosha", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MMiaoShaObj miaosha
        {
            get { return _miaosha; }
            set { _miaosha = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
