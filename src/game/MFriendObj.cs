/*
 * Describes one friend entry as a protobuf-net contract shared by the friend lists, the online
 * list and friend requests. Its fields are an id, a name, three ints for sex, head and level, and
 * a vipLevel. Each optional field is skipped on the wire at its default, so a reader must treat 0
 * or an empty string as unset. Fields 1 to 5 match MChangeRoleObj by number and type; vipLevel
 * adds field 6.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// A friend as the friend lists, the online list and friend requests carry it.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MFriendObj")]
    public class MFriendObj : IExtensible
    {
        public MFriendObj() {}
        
        private long _uid = default(long);
        /// <summary>
        /// The friend's 64-bit id, field 1. An id of 0 is not written, so entries without an id
        /// read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _name = string.Empty;
        /// <summary>
        /// The name, field 2. It defaults to string.Empty and is skipped when empty, so it reads
        /// back as empty, never null, unless a caller sets null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _sex = default(int);
        /// <summary>
        /// Field 3, a plain varint int. It is omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _head = default(int);
        /// <summary>
        /// Field 4, an int written only when it is nonzero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }
        private int _level = default(int);
        /// <summary>
        /// Field 5, the level. A level of 0 is not sent, and a negative level would take ten varint
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _vipLevel = default(int);
        /// <summary>
        /// Field 6 exists only here, not in MChangeRoleObj. A vipLevel of 0 is left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Unknown fields read from the wire are kept here and written back on serialization.
        /// Nothing is allocated until createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
