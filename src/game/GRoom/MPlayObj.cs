/*
 * Describes one seated player as nine optional protobuf fields, tags 1 to 9, each with a private
 * backing field next to its property. Strings start as string.Empty and ints as 0, matching the
 * DefaultValue attributes. A freshly built object therefore encodes to no bytes at all, and
 * decoding an empty message yields the same values.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace game.GRoom
{
    /// <summary>
    /// A seated player of a room; index is the absolute seat, ready 1 when ready.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MPlayObj")]
    public class MPlayObj : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// _name starts as string.Empty, equal to its DefaultValue, so a message without field 2
        /// leaves name empty rather than null. The setter stores whatever it is given, null
        /// included.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _sex;
        [ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _head;
        [ProtoMember(4, IsRequired = false, Name = @"head", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }
        private int _vipLevel;
        [ProtoMember(5, IsRequired = false, Name = @"vipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private int _level;
        [ProtoMember(6, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// An index of 0 and a missing field 7 decode identically, since 0 equals the default and
        /// is not written.
        /// </summary>
        private int _index;
        [ProtoMember(7, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// ready travels as a varint int. 0 is dropped on encode, so only a non-zero ready adds
        /// bytes to the message.
        /// </summary>
        private int _ready;
        [ProtoMember(8, IsRequired = false, Name = @"ready", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ready
        {
            get { return _ready; }
            set { _ready = value; }
        }
        private string _familyName = string.Empty;
        [ProtoMember(9, IsRequired = false, Name = @"familyName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string familyName
        {
            get { return _familyName; }
            set { _familyName = value; }
        }
        /// <summary>
        /// Holds unknown fields read from the wire. It stays null until protobuf-net asks for it
        /// with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
