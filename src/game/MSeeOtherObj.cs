/*
 * Carries another player's profile as a protobuf-net message of twenty scalar fields and three
 * nested MCJObj messages, under tags 1 to 23. Undeclared tags are kept in the extension store.
 * Scalars default to 0 or an empty string and are omitted when equal to that default. The three
 * nested messages default to null and are written only when set, so a reader must check each one
 * for null before use. Nothing in the class derives one field from another; the counts travel as
 * independent numbers.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// Another player's profile for the see-other panel; cj1..cj3 are whole medals here, not the
    /// int ids of MRoleObj. online: 1 online, 2 playing at a table, anything else offline or
    /// hidden.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MSeeOtherObj")]
    public class MSeeOtherObj : IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor and then sets each field present in
        /// the message. Fields absent from the message keep their initializer values.
        /// </summary>
        public MSeeOtherObj() {}
        
        /// <summary>
        /// qianshouUid at tag 18 is also a long, so it can be compared with the uid of another
        /// MSeeOtherObj without conversion.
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
        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _head = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }
        /// <summary>
        /// Spelled vipLevel here to match tag 5's Name, while MTopObj uses viplevel. Code that
        /// copies between the two types must map by property name.
        /// </summary>
        private int _vipLevel = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private int _age = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int age
        {
            get { return _age; }
            set { _age = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _xinLevel = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"xinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int xinLevel
        {
            get { return _xinLevel; }
            set { _xinLevel = value; }
        }
        /// <summary>
        /// winNum and falseNum arrive as separate counts. Any ratio built from them, for example 30
        /// and 10 giving 30/(30+10) = 0.75, must guard against both being 0, which is also what a
        /// reader sees when neither was sent.
        /// </summary>
        private int _winNum = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int winNum
        {
            get { return _winNum; }
            set { _winNum = value; }
        }
        private int _falseNum = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"falseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int falseNum
        {
            get { return _falseNum; }
            set { _falseNum = value; }
        }
        private int _zhanNum = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"zhanNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int zhanNum
        {
            get { return _zhanNum; }
            set { _zhanNum = value; }
        }
        private int _chouNum = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"chouNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chouNum
        {
            get { return _chouNum; }
            set { _chouNum = value; }
        }
        private int _jifen = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int jifen
        {
            get { return _jifen; }
            set { _jifen = value; }
        }
        /// <summary>
        /// Empty by default and not written when empty. The class does not tie jifenName to the
        /// jifen number above it.
        /// </summary>
        private string _jifenName = string.Empty;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"jifenName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string jifenName
        {
            get { return _jifenName; }
            set { _jifenName = value; }
        }
        private string _sign = string.Empty;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        /// <summary>
        /// Per the summary, values other than 1 and 2 all fall into the last case. That includes
        /// the default 0 that an unset field decodes to.
        /// </summary>
        private int _online = default(int);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }
        /// <summary>
        /// Sent as an int, not a bool. Zero is the default and is not written.
        /// </summary>
        private int _isFriend = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"isFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isFriend
        {
            get { return _isFriend; }
            set { _isFriend = value; }
        }
        /// <summary>
        /// Zero when not set, because the default long is 0 and is omitted from the wire. A 0 here
        /// cannot be told apart from a field that was never sent.
        /// </summary>
        private long _qianshouUid = default(long);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"qianshouUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long qianshouUid
        {
            get { return _qianshouUid; }
            set { _qianshouUid = value; }
        }
        private int _familyId = default(int);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int familyId
        {
            get { return _familyId; }
            set { _familyId = value; }
        }
        /// <summary>
        /// familyId and familyName arrive independently. The class does not reject a familyId of 0
        /// with a non-empty name, or the reverse.
        /// </summary>
        private string _familyName = string.Empty;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string familyName
        {
            get { return _familyName; }
            set { _familyName = value; }
        }
        /// <summary>
        /// Written as a length-prefixed nested message. With DefaultValue(null) and no initializer,
        /// the field stays null unless the sender included tag 21, so check it before
        /// dereferencing.
        /// </summary>
        private MCJObj _cj1;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"cj1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MCJObj cj1
        {
            get { return _cj1; }
            set { _cj1 = value; }
        }
        /// <summary>
        /// cj2 at tag 22 and cj3 at tag 23 follow the same rules as cj1. Any of the three may be
        /// null independently; for example, cj1 and cj3 can be set while cj2 is absent.
        /// </summary>
        private MCJObj _cj2;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"cj2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MCJObj cj2
        {
            get { return _cj2; }
            set { _cj2 = value; }
        }
        private MCJObj _cj3;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"cj3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MCJObj cj3
        {
            get { return _cj3; }
            set { _cj3 = value; }
        }
        /// <summary>
        /// Storage for unknown tags. A profile carrying tags above 23 keeps them here, so writing
        /// this object back out preserves them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
