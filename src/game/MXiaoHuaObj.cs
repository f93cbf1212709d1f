/*
 * Holds one joke entry as a protobuf-net message under tags 1 to 5: an int id, the author's long
 * uid and name, the text and a count. It also has an extension store for undeclared tags. Zeros
 * and empty strings are the defaults and are left off the wire, so they read back unchanged.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// One joke with its author and like count.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MXiaoHuaObj")]
    public class MXiaoHuaObj : IExtensible
    {
        public MXiaoHuaObj() {}
        
        /// <summary>
        /// id is a 32-bit varint while uid is 64-bit, so callers must hold them in different types.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// content starts as an empty string and is not written when empty. Text of any length is
        /// sent as one length-prefixed UTF-8 string.
        /// </summary>
        private string _content = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// The count defaults to 0 and is omitted at 0. An entry whose count is zero and one whose
        /// zhan was never sent decode the same.
        /// </summary>
        private int _zhan = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"zhan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int zhan
        {
            get { return _zhan; }
            set { _zhan = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
