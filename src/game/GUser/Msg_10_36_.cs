/*
 * Pairs an optional MHongBaoObj sub-message under tag 1 with a repeated MTopObj list under tag 2;
 * a null hb is skipped on write and comes back null, while gets always exists and is filled by
 * appending.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_36_")]
    public class Msg_10_36_ : IExtensible
    {
        public Msg_10_36_() {}
        
        private MHongBaoObj _hb;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hb", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MHongBaoObj hb
        {
            get { return _hb; }
            set { _hb = value; }
        }
        /// <summary>
        /// No reference tracking is configured, so the same MTopObj added twice is written twice
        /// and read back as two separate objects.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MTopObj> _gets = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(2, Name=@"gets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> gets
        {
            get { return _gets; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
