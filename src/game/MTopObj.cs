/*
 * Represents one ranking row as a protobuf-net message of eight optional fields under tags 1 to 8,
 * plus an extension store for undeclared tags. Each field defaults to 0 or an empty string and is
 * omitted from the wire at that default. An absent familyName therefore reads back as "" and an
 * absent value as 0. The class is a plain data holder with no ordering or validation of its own.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// One ranking row (top lists, red-packet takers, family ranking, recent partners); the field
    /// is viplevel with a lower-case l, unlike vipLevel elsewhere.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MTopObj")]
    public class MTopObj : IExtensible
    {
        public MTopObj() {}
        
        /// <summary>
        /// uid is a 64-bit long while value is a 32-bit int. value therefore holds at most
        /// 2147483647, and a larger total cannot fit.
        /// </summary>
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// In this setter, value is the implicit parameter rather than the property, so `_value =
        /// value` stores the incoming number.
        /// </summary>
        private int _value = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _head = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }
        /// <summary>
        /// The encoded bytes use only tag 6, so the viplevel spelling matters for code and schema
        /// text, not for the wire.
        /// </summary>
        private int _viplevel = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        /// <summary>
        /// index is taken exactly as received. A row with index 0 and a row sent without an index
        /// decode to the same object.
        /// </summary>
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private string _familyName = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string familyName
        {
            get { return _familyName; }
            set { _familyName = value; }
        }
        /// <summary>
        /// Lazily allocated storage for undeclared tags, reachable only through the explicit
        /// IExtensible implementation.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
