/*
 * Declares protobuf-net message contracts that are plain data holders with no logic of their own.
 * Each property wraps a private field and carries a fixed field number, and that number, not the
 * property name, identifies the value in the binary payload. The types nest: MRoleFriendObj holds
 * a list of MFriendSaveObj, MRoleJiLuObj holds a list of MJiLuObj, and MRoleObj holds a list of
 * MCJObj. Each class keeps its own extension object, so fields from a payload that this code does
 * not declare are kept and written out again.
 */
using ProtoBuf;
using System;
using System.Net.Sockets;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// The largest contract here. It uses field numbers 1 through 53 with no gaps. A new member
    /// needs a number above 53 so that payloads already stored or sent still decode. Reusing a
    /// number would make old bytes land in the wrong property. Renaming a property is harmless on
    /// the wire, because only the number is encoded.
    /// </summary>
    [ProtoContract(Name = "MRoleObj")]
    [Serializable]
    public class MRoleObj : IExtensible
    {
        private long _uid;
        /// <summary>
        /// TwosComplement writes the value as a plain varint. For example, uid 300 becomes key byte
        /// 0x08 ((1 &lt;&lt; 3) | 0) followed by 0xAC 0x02, which is three bytes. Any negative
        /// value is sign-extended to 64 bits and always takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// The field starts as string.Empty, which matches DefaultValue(""). A payload without
        /// field 2 therefore reads back as an empty string, not null. A name set to null is not
        /// written, so after a round trip into a new object it also comes back as an empty string.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Like every int member here, this one uses TwosComplement. A value of 1 costs two bytes
        /// (key 0x18, value 0x01), and a value of 0 costs none.
        /// </summary>
        private int _sex;
        [ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private int _winNum;
        [ProtoMember(4, IsRequired = false, Name = @"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int winNum
        {
            get { return _winNum; }
            set { _winNum = value; }
        }

        private int _falseNum;
        [ProtoMember(5, IsRequired = false, Name = @"falseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int falseNum
        {
            get { return _falseNum; }
            set { _falseNum = value; }
        }

        private int _online;
        [ProtoMember(6, IsRequired = false, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }

        private int _zhanNum;
        [ProtoMember(7, IsRequired = false, Name = @"zhanNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int zhanNum
        {
            get { return _zhanNum; }
            set { _zhanNum = value; }
        }

        private int _chouNum;
        [ProtoMember(8, IsRequired = false, Name = @"chouNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chouNum
        {
            get { return _chouNum; }
            set { _chouNum = value; }
        }

        /// <summary>
        /// Long members accept the full 64-bit range. A large positive value can need up to ten
        /// varint bytes plus its one-byte key.
        /// </summary>
        private long _downLineTime;
        [ProtoMember(9, IsRequired = false, Name = @"downLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long downLineTime
        {
            get { return _downLineTime; }
            set { _downLineTime = value; }
        }

        private long _buildTime;
        [ProtoMember(10, IsRequired = false, Name = @"buildTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long buildTime
        {
            get { return _buildTime; }
            set { _buildTime = value; }
        }

        /// <summary>
        /// The list has only a getter, so protobuf-net fills it through that getter by adding
        /// elements. Deserializing into an existing instance appends to the entries already there
        /// instead of replacing them. The member is not marked packed, so three friends are written
        /// as three separate key/value pairs under field 11.
        /// </summary>
        private readonly List<long> _friends = new List<long>();
        [ProtoMember(11, Name = @"friends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> friends
        {
            get { return _friends; }
        }

        private int _taoNum;
        /// <summary>
        /// From here on the member numbers continue past 11. The key's byte size grows only once a
        /// number reaches 16.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"taoNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taoNum
        {
            get { return _taoNum; }
            set { _taoNum = value; }
        }

        private int _totalNum;
        [ProtoMember(13, IsRequired = false, Name = @"totalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int totalNum
        {
            get { return _totalNum; }
            set { _totalNum = value; }
        }

        private int _loginRandom;
        [ProtoMember(14, IsRequired = false, Name = @"loginRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loginRandom
        {
            get { return _loginRandom; }
            set { _loginRandom = value; }
        }

        private int _huanLeDou;
        [ProtoMember(15, IsRequired = false, Name = @"huanLeDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int huanLeDou
        {
            get { return _huanLeDou; }
            set { _huanLeDou = value; }
        }

        private long _loginTime;
        /// <summary>
        /// Field numbers of 16 and above need a two-byte key. Here (16 &lt;&lt; 3) | 0 = 128, which
        /// encodes as 0x80 0x01, so loginTime costs one byte more than any member numbered 1 to 15.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"loginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long loginTime
        {
            get { return _loginTime; }
            set { _loginTime = value; }
        }

        private int _loginAwardNum;
        [ProtoMember(17, IsRequired = false, Name = @"loginAwardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loginAwardNum
        {
            get { return _loginAwardNum; }
            set { _loginAwardNum = value; }
        }

        private int _freeDouTimes;
        [ProtoMember(18, IsRequired = false, Name = @"freeDouTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int freeDouTimes
        {
            get { return _freeDouTimes; }
            set { _freeDouTimes = value; }
        }

        /// <summary>
        /// The task list follows the same rules as friends. It appends on merge, is unpacked, and
        /// writes one key per element. A negative element takes ten value bytes because of the
        /// TwosComplement encoding.
        /// </summary>
        private readonly List<int> _task = new List<int>();
        [ProtoMember(19, Name = @"task", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> task
        {
            get { return _task; }
        }

        private int _head;
        [ProtoMember(20, IsRequired = false, Name = @"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }

        private int _dayLianSheng;
        [ProtoMember(21, IsRequired = false, Name = @"dayLianSheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dayLianSheng
        {
            get { return _dayLianSheng; }
            set { _dayLianSheng = value; }
        }

        private int _maxLianSheng;
        [ProtoMember(22, IsRequired = false, Name = @"maxLianSheng", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxLianSheng
        {
            get { return _maxLianSheng; }
            set { _maxLianSheng = value; }
        }

        private int _finishTaskNum;
        [ProtoMember(23, IsRequired = false, Name = @"finishTaskNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int finishTaskNum
        {
            get { return _finishTaskNum; }
            set { _finishTaskNum = value; }
        }

        private int _setWorldChat;
        [ProtoMember(24, IsRequired = false, Name = @"setWorldChat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int setWorldChat
        {
            get { return _setWorldChat; }
            set { _setWorldChat = value; }
        }

        /// <summary>
        /// This int has no lower bound in code. A negative value is accepted and encoded as a
        /// ten-byte varint.
        /// </summary>
        private int _gold;
        [ProtoMember(25, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        private int _vipLenTime;
        [ProtoMember(26, IsRequired = false, Name = @"vipLenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLenTime
        {
            get { return _vipLenTime; }
            set { _vipLenTime = value; }
        }

        private int _vipLev;
        [ProtoMember(27, IsRequired = false, Name = @"vipLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLev
        {
            get { return _vipLev; }
            set { _vipLev = value; }
        }

        private int _vipExp;
        [ProtoMember(28, IsRequired = false, Name = @"vipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipExp
        {
            get { return _vipExp; }
            set { _vipExp = value; }
        }

        private int _jiFen;
        [ProtoMember(29, IsRequired = false, Name = @"jiFen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int jiFen
        {
            get { return _jiFen; }
            set { _jiFen = value; }
        }

        private int _chongzhi;
        [ProtoMember(30, IsRequired = false, Name = @"chongzhi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chongzhi
        {
            get { return _chongzhi; }
            set { _chongzhi = value; }
        }

        private long _phone;
        [ProtoMember(31, IsRequired = false, Name = @"phone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private int _changeNameNum;
        [ProtoMember(32, IsRequired = false, Name = @"changeNameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int changeNameNum
        {
            get { return _changeNameNum; }
            set { _changeNameNum = value; }
        }

        private int _changeSexNum;
        [ProtoMember(33, IsRequired = false, Name = @"changeSexNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int changeSexNum
        {
            get { return _changeSexNum; }
            set { _changeSexNum = value; }
        }

        /// <summary>
        /// This time-named member is a 32-bit int, while downLineTime, buildTime, loginTime,
        /// songTime and freeDouGetTime are longs. Copying between them needs a conversion.
        /// </summary>
        private int _startGameTime;
        [ProtoMember(34, IsRequired = false, Name = @"startGameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int startGameTime
        {
            get { return _startGameTime; }
            set { _startGameTime = value; }
        }

        private int _familyId;
        [ProtoMember(35, IsRequired = false, Name = @"familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int familyId
        {
            get { return _familyId; }
            set { _familyId = value; }
        }

        private int _familyLingTime;
        [ProtoMember(36, IsRequired = false, Name = @"familyLingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int familyLingTime
        {
            get { return _familyLingTime; }
            set { _familyLingTime = value; }
        }

        private int _taskVersion;
        [ProtoMember(37, IsRequired = false, Name = @"taskVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taskVersion
        {
            get { return _taskVersion; }
            set { _taskVersion = value; }
        }

        /// <summary>
        /// This member has the same empty-string initial value and default as name, so an omitted
        /// or null value reads back as an empty string.
        /// </summary>
        private string _sign = string.Empty;
        [ProtoMember(38, IsRequired = false, Name = @"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        private int _age;
        [ProtoMember(39, IsRequired = false, Name = @"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int age
        {
            get { return _age; }
            set { _age = value; }
        }

        private long _songTime;
        [ProtoMember(40, IsRequired = false, Name = @"songTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long songTime
        {
            get { return _songTime; }
            set { _songTime = value; }
        }

        private int _version;
        [ProtoMember(41, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }

        private long _freeDouGetTime;
        [ProtoMember(42, IsRequired = false, Name = @"freeDouGetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long freeDouGetTime
        {
            get { return _freeDouGetTime; }
            set { _freeDouGetTime = value; }
        }

        /// <summary>
        /// Each element is written as a length-delimited nested message. Its key is (43 &lt;&lt; 3)
        /// | 2 = 346, a two-byte varint, followed by the element's byte length and its bytes. Like
        /// the other lists, it is appended to when an existing instance is merged.
        /// </summary>
        private readonly List<MCJObj> _cjList = new List<MCJObj>();
        [ProtoMember(43, Name = @"cjList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MCJObj> cjList
        {
            get { return _cjList; }
        }

        /// <summary>
        /// This member and the next two are independent scalar fields numbered 44 to 46. Nothing in
        /// this class links them to the elements of cjList.
        /// </summary>
        private int _cj1;
        [ProtoMember(44, IsRequired = false, Name = @"cj1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cj1
        {
            get { return _cj1; }
            set { _cj1 = value; }
        }

        private int _cj2;
        [ProtoMember(45, IsRequired = false, Name = @"cj2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cj2
        {
            get { return _cj2; }
            set { _cj2 = value; }
        }

        private int _cj3;
        [ProtoMember(46, IsRequired = false, Name = @"cj3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cj3
        {
            get { return _cj3; }
            set { _cj3 = value; }
        }

        private int _bGetTaskXZ;
        [ProtoMember(47, IsRequired = false, Name = @"bGetTaskXZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bGetTaskXZ
        {
            get { return _bGetTaskXZ; }
            set { _bGetTaskXZ = value; }
        }

        private int _labaNum;
        [ProtoMember(48, IsRequired = false, Name = @"labaNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int labaNum
        {
            get { return _labaNum; }
            set { _labaNum = value; }
        }

        private int _doubleNum;
        [ProtoMember(49, IsRequired = false, Name = @"doubleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int doubleNum
        {
            get { return _doubleNum; }
            set { _doubleNum = value; }
        }

        /// <summary>
        /// This long uses the same encoding as uid. A value of 0 is omitted from the payload.
        /// </summary>
        private long _qianshouUid;
        [ProtoMember(50, IsRequired = false, Name = @"qianshouUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long qianshouUid
        {
            get { return _qianshouUid; }
            set { _qianshouUid = value; }
        }

        private int _huanlejuan;
        [ProtoMember(51, IsRequired = false, Name = @"huanlejuan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int huanlejuan
        {
            get { return _huanlejuan; }
            set { _huanlejuan = value; }
        }

        private int _curPiFu;
        [ProtoMember(52, IsRequired = false, Name = @"curPiFu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curPiFu
        {
            get { return _curPiFu; }
            set { _curPiFu = value; }
        }

        /// <summary>
        /// Field 53 is the highest number used in MRoleObj. This list is unpacked and
        /// append-on-merge like task.
        /// </summary>
        private readonly List<int> _pifuList = new List<int>();
        [ProtoMember(53, Name = @"pifuList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> pifuList
        {
            get { return _pifuList; }
        }

        /// <summary>
        /// This holds field data the reader met but could not map to a declared member. When the
        /// object is written again, that data goes back out, so a payload from a newer schema
        /// survives a pass through this code.
        /// </summary>
        IExtension extensionObject;
        /// <summary>
        /// This explicit interface member delegates to Extensible.GetExtensionObject, which creates
        /// the store on first use only when createIfMissing is true. Otherwise it returns whatever
        /// is already held, which is null until unknown data has been seen.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A two-field message that appears as the element type of MRoleFriendObj.friends. It has the
    /// same omit-on-default rules: uid 0 and an empty beizhu add no bytes.
    /// </summary>
    [ProtoContract(Name = "MFriendSaveObj")]
    [Serializable]
    public class MFriendSaveObj : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// The empty-string initial value matches the declared default, so an absent field 2 reads
        /// back as an empty string, not null.
        /// </summary>
        private string _beizhu = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"beizhu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string beizhu
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }

        /// <summary>
        /// This keeps the same unknown-field store as in MRoleObj, separately for each friend
        /// entry.
        /// </summary>
        IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A flat message of three int members and two string members numbered 1 to 5. None of the
    /// other classes in this file holds it.
    /// </summary>
    [ProtoContract(Name = "MSysCJObj")]
    [Serializable]
    public class MSysCJObj : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _img;
        [ProtoMember(2, IsRequired = false, Name = @"img", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int img
        {
            get { return _img; }
            set { _img = value; }
        }

        /// <summary>
        /// Strings use DataFormat.Default, which writes them length-prefixed as UTF-8. An empty
        /// string is not written at all, because it equals the declared default.
        /// </summary>
        private string _need = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"need", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string need
        {
            get { return _need; }
            set { _need = value; }
        }

        /// <summary>
        /// This is stored as a full int, not a bool, so the wire carries whatever integer is set.
        /// Only 0 is omitted.
        /// </summary>
        private int _bOpen;
        [ProtoMember(4, IsRequired = false, Name = @"bOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bOpen
        {
            get { return _bOpen; }
            set { _bOpen = value; }
        }

        private string _name = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// This is the per-instance store for unrecognized fields, filled while reading and written
        /// back when serializing.
        /// </summary>
        IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A message of eight int members numbered 1 to 8. It appears as the element type of
    /// MRoleJiLuObj.jilvs, and each element is encoded as its own nested message.
    /// </summary>
    [ProtoContract(Name = "MJiLuObj")]
    [Serializable]
    public class MJiLuObj : IExtensible
    {
        private int _win;
        [ProtoMember(1, IsRequired = false, Name = @"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int win
        {
            get { return _win; }
            set { _win = value; }
        }

        private int _dou;
        [ProtoMember(2, IsRequired = false, Name = @"dou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dou
        {
            get { return _dou; }
            set { _dou = value; }
        }

        private int _jifen;
        [ProtoMember(3, IsRequired = false, Name = @"jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int jifen
        {
            get { return _jifen; }
            set { _jifen = value; }
        }

        /// <summary>
        /// This time value is a 32-bit int, while MRoleJiLuObj.time is a long, so moving a value
        /// between them needs a conversion.
        /// </summary>
        private int _time;
        [ProtoMember(4, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        private int _scoreType;
        [ProtoMember(5, IsRequired = false, Name = @"scoreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scoreType
        {
            get { return _scoreType; }
            set { _scoreType = value; }
        }

        private int _doublejf;
        [ProtoMember(6, IsRequired = false, Name = @"doublejf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int doublejf
        {
            get { return _doublejf; }
            set { _doublejf = value; }
        }

        private int _qianshou;
        [ProtoMember(7, IsRequired = false, Name = @"qianshou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int qianshou
        {
            get { return _qianshou; }
            set { _qianshou = value; }
        }

        /// <summary>
        /// The property and its wire Name share this exact spelling. Only field number 8 identifies
        /// the member in binary data, and the Name string matters only where protobuf-net emits a
        /// schema.
        /// </summary>
        private int _faimlyzhan;
        [ProtoMember(8, IsRequired = false, Name = @"faimlyzhan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int faimlyzhan
        {
            get { return _faimlyzhan; }
            set { _faimlyzhan = value; }
        }

        IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A five-member message that mixes two strings with three ints. All members are optional, so
    /// an instance with every field at its default serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name = "MPiFuObj")]
    [Serializable]
    public class MPiFuObj : IExtensible
    {
        private string _name = string.Empty;
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _gold;
        [ProtoMember(2, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        /// <summary>
        /// This is an int, not a bool. Every value other than 0 is written, and 0 is left out.
        /// </summary>
        private int _bHas;
        [ProtoMember(3, IsRequired = false, Name = @"bHas", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bHas
        {
            get { return _bHas; }
            set { _bHas = value; }
        }

        private int _image;
        [ProtoMember(4, IsRequired = false, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int image
        {
            get { return _image; }
            set { _image = value; }
        }

        /// <summary>
        /// This string has the same empty-string default handling as name. A null value is not
        /// written and reads back as empty in a new instance.
        /// </summary>
        private string _tips = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        /// <summary>
        /// This is the unknown-field store for the message, created lazily through the method
        /// below.
        /// </summary>
        IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A wrapper whose only member is a repeated message field. An instance with an empty list
    /// serializes to zero bytes, and reading those zero bytes gives an instance with an empty list,
    /// not null.
    /// </summary>
    [ProtoContract(Name = "MRoleFriendObj")]
    [Serializable]
    public class MRoleFriendObj : IExtensible
    {
        /// <summary>
        /// Elements are appended through the getter while reading. Merging into an instance that
        /// already has entries keeps the old entries and adds the new ones after them. Duplicate
        /// uids are not detected here.
        /// </summary>
        private readonly List<MFriendSaveObj> _friends = new List<MFriendSaveObj>();
        [ProtoMember(1, Name = @"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MFriendSaveObj> friends
        {
            get { return _friends; }
        }

        IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This class groups a list of MJiLuObj with a long time and a uid. Its field numbers are 1, 2
    /// and 3, with the list in the middle.
    /// </summary>
    [ProtoContract(Name = "MRoleJiLuObj")]
    [Serializable]
    public class MRoleJiLuObj : IExtensible
    {
        private long _time;
        [ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Each element is written under key (2 &lt;&lt; 3) | 2 = 18 (byte 0x12), then a length
        /// varint and the element's bytes. An element whose members are all 0 is written as 0x12
        /// 0x00.
        /// </summary>
        private readonly List<MJiLuObj> _jilvs = new List<MJiLuObj>();
        [ProtoMember(2, Name = @"jilvs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MJiLuObj> jilvs
        {
            get { return _jilvs; }
        }

        /// <summary>
        /// The serializer orders output by field number, not by declaration. Because this uid is
        /// field 3, it comes after all the jilvs elements in the payload. Readers accept the fields
        /// in any order.
        /// </summary>
        private long _uid;
        [ProtoMember(3, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// This keeps unknown fields of the record message so they survive being read and written
        /// again.
        /// </summary>
        IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
