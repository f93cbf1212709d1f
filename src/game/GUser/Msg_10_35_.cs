/*
 * Describes one record as eight optional fields under protobuf-net tags 1 to 8: two 64-bit
 * identifiers, five 32-bit integers and one string. The name property is declared before viplevel
 * yet carries tag 7 against viplevel's 6; protobuf-net matches by tag and writes in ascending tag
 * order, so declaration order has no effect on the encoding.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_35_")]
    public class Msg_10_35_ : IExtensible
    {
        public Msg_10_35_() {}
        
        private long _hbuid = default(long);
        /// <summary>
        /// As a 64-bit varint, a value of 2^35 or more needs six bytes after the tag byte 0x08, and
        /// a negative one needs ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hbuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long hbuid
        {
            get { return _hbuid; }
            set { _hbuid = value; }
        }
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _head = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }
        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private string _name = string.Empty;
        /// <summary>
        /// Tag 7 with wire type 2 gives tag byte 0x3A; the string follows as UTF-8 with a length
        /// prefix, so a five-character ASCII name takes seven bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _viplevel = default(int);
        /// <summary>
        /// The wire uses this tag 6, not the member's position after name; renumbering it would
        /// make payloads with the current numbering decode into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        private int _igetgold = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"igetgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int igetgold
        {
            get { return _igetgold; }
            set { _igetgold = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps any fields with tags outside 1 to 8 so they round-trip unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
