/*
 * Models one couple ranking row as a protobuf-net message under tags 1 to 13. The two partners
 * have paired fields suffixed 1 and 2, and the row also carries value, index and starNum. Every
 * field is optional with a declared default, so zeros and empty names are not written and read
 * back as defaults; unknown tags are kept in the extension store. The pairs are independent
 * fields, and nothing in the class keeps the two partners' fields in step or in any order.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// One couple (qianshou) ranking row: both partners, the value ranked by and the stars.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MQianShouTopObj")]
    public class MQianShouTopObj : IExtensible
    {
        /// <summary>
        /// Public and parameterless so that protobuf-net can create the row before assigning fields
        /// by tag.
        /// </summary>
        public MQianShouTopObj() {}
        
        /// <summary>
        /// The partner fields come in matching pairs at tags 1/2, 3/4, 5/6, 7/8 and 9/10. A
        /// consumer that reads name1 must combine it with uid1, sex1, head1 and vipLevel1, not with
        /// the fields suffixed 2.
        /// </summary>
        private long _uid1 = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid1
        {
            get { return _uid1; }
            set { _uid1 = value; }
        }
        private long _uid2 = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid2
        {
            get { return _uid2; }
            set { _uid2 = value; }
        }
        /// <summary>
        /// Defaults to string.Empty, so a row that arrives without a name shows an empty string
        /// rather than null.
        /// </summary>
        private string _name1 = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name1
        {
            get { return _name1; }
            set { _name1 = value; }
        }
        private string _name2 = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name2
        {
            get { return _name2; }
            set { _name2 = value; }
        }
        private int _sex1 = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sex1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex1
        {
            get { return _sex1; }
            set { _sex1 = value; }
        }
        private int _sex2 = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sex2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex2
        {
            get { return _sex2; }
            set { _sex2 = value; }
        }
        private int _head1 = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"head1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head1
        {
            get { return _head1; }
            set { _head1 = value; }
        }
        private int _head2 = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"head2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head2
        {
            get { return _head2; }
            set { _head2 = value; }
        }
        private int _vipLevel1 = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"vipLevel1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel1
        {
            get { return _vipLevel1; }
            set { _vipLevel1 = value; }
        }
        private int _vipLevel2 = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vipLevel2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel2
        {
            get { return _vipLevel2; }
            set { _vipLevel2 = value; }
        }
        /// <summary>
        /// Because the property is named value, `_value = value` in the setter assigns the implicit
        /// setter parameter. Inside a setter the contextual keyword value takes precedence over the
        /// property name.
        /// </summary>
        private int _value = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// index is carried exactly as sent. The class does not compute it or check it against the
        /// row's position in any list.
        /// </summary>
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Zero stars is the default and is omitted on write, so a row with no stars and a row that
        /// never set starNum decode identically.
        /// </summary>
        private int _starNum = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"starNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int starNum
        {
            get { return _starNum; }
            set { _starNum = value; }
        }
        /// <summary>
        /// Extension storage for undeclared tags, created lazily through the explicit IExtensible
        /// method. Only code holding the object as IExtensible can reach it.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
