/*
 * Defines protobuf-net message contracts: plain classes whose properties carry ProtoMember tags
 * that fix each field's number and wire encoding, with no logic of their own. MRoomObj and
 * MChuPaiObj are nested records. Msg_50_2_ and Msg_50_15_ embed an MRoomObj, Msg_50_15_ also lists
 * MChuPaiObj records, and MRoomObj and Msg_50_3_ carry lists of MPlayObj entries. Each class keeps
 * an extension object, so fields it does not declare survive a read-then-write round trip. Several
 * classes share an identical layout, such as Msg_50_8 and Msg_50_8_, so bytes written from one
 * decode cleanly as the other.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace game.GRoom
{
    /// <summary>
    /// Carries 18 tagged members, using tags 1 to 18 once each in declaration order. Tags 1 to 15
    /// encode with a one-byte key, while gameType, qiyueGold and pifu need two: tag 16 with varint
    /// wire type 0 gives key 16*8+0 = 128, which varint-encodes as 0x80 0x01. Renumbering any tag
    /// breaks decoding by peers built with the old numbers.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MRoomObj")]
    public class MRoomObj : IExtensible
    {
        /// <summary>
        /// With DefaultValue(0), protobuf-net leaves the field out when it is zero, so a receiver
        /// cannot tell a zero roomId from one never set; both read back as 0. The same holds for
        /// every scalar member in this document, since each carries a DefaultValue.
        /// </summary>
        private int _roomId;
        /// <summary>
        /// TwosComplement is a plain varint: 300 encodes as 0xAC 0x02, but a negative int is
        /// sign-extended to 64 bits and takes ten bytes, so negative values cost more while still
        /// decoding correctly.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"roomId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        /// <summary>
        /// Created once and exposed without a setter, so protobuf-net fills it by adding items
        /// while deserializing. Merging bytes into an existing instance therefore appends to the
        /// entries already present instead of replacing them; the list is never null, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly List<MPlayObj> _roles = new List<MPlayObj>();
        /// <summary>
        /// Repeated fields take no DefaultValue; each MPlayObj is written in list order as its own
        /// length-prefixed sub-message under tag 2.
        /// </summary>
        [ProtoMember(2, Name = @"roles", DataFormat = DataFormat.Default)]
        public List<MPlayObj> roles
        {
            get { return _roles; }
        }

        /// <summary>
        /// A long in TwosComplement: positive values below 2^56 take at most eight varint bytes,
        /// larger ones nine, and any negative value ten.
        /// </summary>
        private long _curChuUid;
        [ProtoMember(3, IsRequired = false, Name = @"curChuUid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long curChuUid
        {
            get { return _curChuUid; }
            set { _curChuUid = value; }
        }
        private int _curChuLenTime;
        [ProtoMember(4, IsRequired = false, Name = @"curChuLenTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curChuLenTime
        {
            get { return _curChuLenTime; }
            set { _curChuLenTime = value; }
        }
        /// <summary>
        /// state and gameState are separate ints under tags 5 and 6. Only the tag numbers reach the
        /// wire, not the property names, so renaming a property is harmless, while swapping the
        /// numbers would make peers read each field into the other.
        /// </summary>
        private int _state;
        [ProtoMember(5, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _gameState;
        [ProtoMember(6, IsRequired = false, Name = @"gameState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gameState
        {
            get { return _gameState; }
            set { _gameState = value; }
        }
        private int _curXian;
        [ProtoMember(7, IsRequired = false, Name = @"curXian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curXian
        {
            get { return _curXian; }
            set { _curXian = value; }
        }
        private long _curXianUid;
        [ProtoMember(8, IsRequired = false, Name = @"curXianUid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long curXianUid
        {
            get { return _curXianUid; }
            set { _curXianUid = value; }
        }
        private long _zhuangUid;
        [ProtoMember(9, IsRequired = false, Name = @"zhuangUid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long zhuangUid
        {
            get { return _zhuangUid; }
            set { _zhuangUid = value; }
        }
        private int _curZhu;
        [ProtoMember(10, IsRequired = false, Name = @"curZhu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curZhu
        {
            get { return _curZhu; }
            set { _curZhu = value; }
        }
        private int _curFen;
        [ProtoMember(11, IsRequired = false, Name = @"curFen", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int curFen
        {
            get { return _curFen; }
            set { _curFen = value; }
        }
        private int _doubleXian;
        [ProtoMember(12, IsRequired = false, Name = @"doubleXian", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int doubleXian
        {
            get { return _doubleXian; }
            set { _doubleXian = value; }
        }
        private int _site1Zhu;
        [ProtoMember(13, IsRequired = false, Name = @"site1Zhu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int site1Zhu
        {
            get { return _site1Zhu; }
            set { _site1Zhu = value; }
        }
        private int _site2Zhu;
        [ProtoMember(14, IsRequired = false, Name = @"site2Zhu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int site2Zhu
        {
            get { return _site2Zhu; }
            set { _site2Zhu = value; }
        }
        private int _pType;
        [ProtoMember(15, IsRequired = false, Name = @"pType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pType
        {
            get { return _pType; }
            set { _pType = value; }
        }
        /// <summary>
        /// gameType sits at tag 16 here but at tag 5 in Msg_50_1 and tag 2 in Msg_50_14; tags are
        /// scoped to their own class, so the numbers never need to agree across messages.
        /// </summary>
        private int _gameType;
        [ProtoMember(16, IsRequired = false, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }
        private int _qiyueGold;
        [ProtoMember(17, IsRequired = false, Name = @"qiyueGold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int qiyueGold
        {
            get { return _qiyueGold; }
            set { _qiyueGold = value; }
        }
        /// <summary>
        /// pifu holds the highest tag in MRoomObj. A new member must take a number above 18 or
        /// another unused one, because reusing a tag would make old bytes decode into the wrong
        /// member.
        /// </summary>
        private int _pifu;
        [ProtoMember(18, IsRequired = false, Name = @"pifu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pifu
        {
            get { return _pifu; }
            set { _pifu = value; }
        }
        /// <summary>
        /// Holds fields read from the wire under tags this class does not declare. protobuf-net
        /// writes them back on the next serialization, so a message from a peer with more fields
        /// passes through without losing them.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. When
        /// createIfMissing is true and no buffer exists, Extensible.GetExtensionObject creates one
        /// and stores it through the ref argument, so later calls reuse it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Three-field record: uid at tag 1, the cards list at tag 2 and lenTime at tag 3. Msg_50_15_
    /// carries a list of these under chus, each written as a separate length-prefixed sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MChuPaiObj")]
    public class MChuPaiObj : IExtensible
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
        /// Like every list in this document, it is created once and has no setter, so
        /// deserialization adds to it and the property is never null.
        /// </summary>
        private readonly List<int> _cards = new List<int>();
        /// <summary>
        /// IsPacked is not set, so each value is written with its own key. For example, cards 3, 17
        /// and 40 cost six bytes (a key plus a one-byte varint each), against five if packed (key,
        /// length and three values).
        /// </summary>
        [ProtoMember(2, Name = @"cards", DataFormat = DataFormat.TwosComplement)]
        public List<int> cards
        {
            get { return _cards; }
        }

        private int _lenTime;
        [ProtoMember(3, IsRequired = false, Name = @"lenTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lenTime
        {
            get { return _lenTime; }
            set { _lenTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Six scalar fields at tags 1 to 6, all defaulting to zero. A freshly constructed instance
    /// therefore serializes to zero bytes, and an empty buffer decodes to an instance with every
    /// field 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_1")]
    public class Msg_50_1 : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private long _yaoUid;
        [ProtoMember(2, IsRequired = false, Name = @"yaoUid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long yaoUid
        {
            get { return _yaoUid; }
            set { _yaoUid = value; }
        }
        /// <summary>
        /// An int in TwosComplement, so a negative loginRand is accepted but costs ten bytes on the
        /// wire, against at most five for a non-negative int.
        /// </summary>
        private int _loginRand;
        [ProtoMember(3, IsRequired = false, Name = @"loginRand", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int loginRand
        {
            get { return _loginRand; }
            set { _loginRand = value; }
        }
        private int _type;
        [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _gameType;
        [ProtoMember(5, IsRequired = false, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }
        private int _pifu;
        [ProtoMember(6, IsRequired = false, Name = @"pifu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pifu
        {
            get { return _pifu; }
            set { _pifu = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// One int at tag 1. Msg_50_17_ has the same layout, so bytes written from either class decode
    /// as the other, and a state of 0 encodes to an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_1_")]
    public class Msg_50_1_ : IExtensible
    {
        private int _state;
        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Wraps a whole MRoomObj between two ints: type at tag 1, the room at tag 2 and pifu at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_2_")]
    public class Msg_50_2_ : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// DefaultValue(null) means the field is written only when room is set, as tag 2 followed
        /// by the byte length of the whole MRoomObj encoding. A receiver that gets no room field
        /// sees null, so code reading room has to test for null.
        /// </summary>
        private MRoomObj _room;
        [ProtoMember(2, IsRequired = false, Name = @"room", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MRoomObj room
        {
            get { return _room; }
            set { _room = value; }
        }
        private int _pifu;
        [ProtoMember(3, IsRequired = false, Name = @"pifu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pifu
        {
            get { return _pifu; }
            set { _pifu = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Holds only a repeated MPlayObj list at tag 1, so an instance with an empty list encodes to
    /// zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_3_")]
    public class Msg_50_3_ : IExtensible
    {
        /// <summary>
        /// Same element type as MRoomObj.roles but at tag 1 rather than 2, so the lists do not line
        /// up when bytes of one class are read as the other.
        /// </summary>
        private readonly List<MPlayObj> _role = new List<MPlayObj>();
        [ProtoMember(1, Name = @"role", DataFormat = DataFormat.Default)]
        public List<MPlayObj> role
        {
            get { return _role; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// A single long uid at tag 1. Msg_50_5_ and Msg_50_13 share this exact layout, so their bytes
    /// are interchangeable, and a uid of 0 is not written at all.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_4_")]
    public class Msg_50_4_ : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_5_")]
    public class Msg_50_5_ : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Single int site at tag 1, identical in layout to Msg_50_8_. Nothing in the bytes names the
    /// class, so which of the two a payload is read into is decided by whoever deserializes it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_8")]
    public class Msg_50_8 : IExtensible
    {
        private int _site;
        [ProtoMember(1, IsRequired = false, Name = @"site", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int site
        {
            get { return _site; }
            set { _site = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_8_")]
    public class Msg_50_8_ : IExtensible
    {
        private int _site;
        [ProtoMember(1, IsRequired = false, Name = @"site", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int site
        {
            get { return _site; }
            set { _site = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// qiyueGold travels at tag 1 here and in Msg_50_9_, while MRoomObj keeps a member of the same
    /// name at tag 17. Any copy between them has to go by property, since the tags differ.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_9")]
    public class Msg_50_9 : IExtensible
    {
        private int _qiyueGold;
        [ProtoMember(1, IsRequired = false, Name = @"qiyueGold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int qiyueGold
        {
            get { return _qiyueGold; }
            set { _qiyueGold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_9_")]
    public class Msg_50_9_ : IExtensible
    {
        private int _qiyueGold;
        [ProtoMember(1, IsRequired = false, Name = @"qiyueGold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int qiyueGold
        {
            get { return _qiyueGold; }
            set { _qiyueGold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Single int type at tag 1. Msg_50_10_, Msg_50_12_, Msg_50_15 and Msg_50_19_ have the same
    /// layout, so a type of 0 in any of them sends an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_10")]
    public class Msg_50_10 : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_10_")]
    public class Msg_50_10_ : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_12_")]
    public class Msg_50_12_ : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_13")]
    public class Msg_50_13 : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// A long uid at tag 1 and an int gameType at tag 2. The first field lines up with Msg_50_13,
    /// so Msg_50_14 bytes read as Msg_50_13 keep the uid and leave gameType in the extension
    /// object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_14")]
    public class Msg_50_14 : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _gameType;
        [ProtoMember(2, IsRequired = false, Name = @"gameType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_15")]
    public class Msg_50_15 : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// The most nested message here: an optional MRoomObj, a list of MChuPaiObj records, two int
    /// lists and a long. Messages nest three deep, since Msg_50_15_ holds an MRoomObj, which holds
    /// MPlayObj entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_15_")]
    public class Msg_50_15_ : IExtensible
    {
        /// <summary>
        /// Null when the sender omitted it, because unlike the lists below it is not created up
        /// front.
        /// </summary>
        private MRoomObj _room;
        [ProtoMember(1, IsRequired = false, Name = @"room", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MRoomObj room
        {
            get { return _room; }
            set { _room = value; }
        }
        private readonly List<MChuPaiObj> _chus = new List<MChuPaiObj>();
        [ProtoMember(2, Name = @"chus", DataFormat = DataFormat.Default)]
        public List<MChuPaiObj> chus
        {
            get { return _chus; }
        }

        /// <summary>
        /// mycards and fens are plain int lists written unpacked, one tag-and-varint pair per
        /// value; order is kept, and duplicate values stay as separate entries.
        /// </summary>
        private readonly List<int> _mycards = new List<int>();
        [ProtoMember(3, Name = @"mycards", DataFormat = DataFormat.TwosComplement)]
        public List<int> mycards
        {
            get { return _mycards; }
        }

        private readonly List<int> _fens = new List<int>();
        [ProtoMember(4, Name = @"fens", DataFormat = DataFormat.TwosComplement)]
        public List<int> fens
        {
            get { return _fens; }
        }

        private long _curBigUid;
        [ProtoMember(5, IsRequired = false, Name = @"curBigUid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long curBigUid
        {
            get { return _curBigUid; }
            set { _curBigUid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"Msg_50_17_")]
    public class Msg_50_17_ : IExtensible
    {
        private int _state;
        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Mixes a string with two ints at tags 1 to 3. The string is written as UTF-8 with a length
    /// prefix, so its byte count, not its character count, sets its size on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_18_")]
    public class Msg_50_18_ : IExtensible
    {
        /// <summary>
        /// Starts as an empty string rather than null, and DefaultValue("") makes protobuf-net skip
        /// an empty tips on the wire. An absent field leaves the receiver's initial empty string in
        /// place, so empty and missing read back the same.
        /// </summary>
        private string _tips = @"";
        [ProtoMember(1, IsRequired = false, Name = @"tips", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private int _type;
        [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_19_")]
    public class Msg_50_19_ : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int pifu at tag 1, the same layout as Msg_50_20_, so either class decodes the other's
    /// bytes and a pifu of 0 sends an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_50_20")]
    public class Msg_50_20 : IExtensible
    {
        private int _pifu;
        [ProtoMember(1, IsRequired = false, Name = @"pifu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pifu
        {
            get { return _pifu; }
            set { _pifu = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"Msg_50_20_")]
    public class Msg_50_20_ : IExtensible
    {
        private int _pifu;
        [ProtoMember(1, IsRequired = false, Name = @"pifu", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pifu
        {
            get { return _pifu; }
            set { _pifu = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
