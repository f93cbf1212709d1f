/*
 * Carries the joke list and its page text from the server as four fields. The jokes and the like
 * counts are two parallel lists, so the client pairs them by position. The issue name and the text
 * are plain strings.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The jokes, the issue name, a text and like counts index-matched to the jokes (reply 10/70).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_70_")]
    public class Msg_10_70_ : IExtensible
    {
        public Msg_10_70_() {}
        
        /// <summary>
        /// The list is readonly and never null; deserialization adds MXiaoHuaObj items in wire
        /// order. That order is what lines them up with zhanList.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MXiaoHuaObj> _xiaoHuas = new global::System.Collections.Generic.List<MXiaoHuaObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"xiaoHuas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MXiaoHuaObj> xiaoHuas
        {
            get { return _xiaoHuas; }
        }
        private string _qi = string.Empty;
        /// <summary>
        /// The issue name. An empty value is not written, so a reply without it reads as
        /// string.Empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"qi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string qi
        {
            get { return _qi; }
            set { _qi = value; }
        }
        private string _tell = string.Empty;
        /// <summary>
        /// A text shown with the jokes. Like qi, it defaults to empty and is omitted when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _zhanList = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Holds like counts by index: zhanList[2] belongs to xiaoHuas[2]. IsPacked is not set, so
        /// each count is written with its own tag. The list is readonly and never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"zhanList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> zhanList
        {
            get { return _zhanList; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Stores unknown fields so that reading and rewriting the message keeps them. The store is
        /// created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
