/*
 * Defines protobuf-net message contracts for friend features, each a data holder whose properties
 * map to numbered protobuf fields with no behavior of its own. Two pairs here share an exact field
 * layout, so their encoded bytes are interchangeable. Similarly named members in the family
 * messages sit under different field numbers and are not interchangeable. Each class keeps
 * undeclared fields in an extension slot.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// Same field numbers, types and encoding as Msg_30_11 in the family messages, so the same
    /// bytes decode into either class.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_1")]
    public class Msg_20_1 : IExtensible
    {
        /// <summary>
        /// 0 is the default and is not written; with type 0 and uid 0 the message serializes to
        /// nothing.
        /// </summary>
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private long _uid;
        /// <summary>
        /// A long with TwosComplement is a varint of the full 64-bit value. After the key 0x10, a
        /// uid up to 127 costs one byte, and larger values cost more.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"Msg_20_1_")]
    public class Msg_20_1_ : IExtensible
    {
        /// <summary>
        /// Stays null when field 1 is absent, so code reading a decoded instance needs a null check
        /// before using role.
        /// </summary>
        private MSeeOtherObj _role;

        [ProtoMember(1, IsRequired = false, Name = @"role", DataFormat = DataFormat.Default), DefaultValue(null)]
        public MSeeOtherObj role
        {
            get { return _role; }
            set { _role = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 领取体力 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_20_2_")]
    public class Msg_20_2_ : IExtensible
    {
        /// <summary>
        /// Same two-field layout as Msg_20_3_; uid 7 with num 3 encodes as 08 07 10 03.
        /// </summary>
        private long _uid;

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// A num of 0 is skipped as the default; a negative num is sign-extended and takes ten
        /// bytes.
        /// </summary>
        private int _num;

        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 领取体力 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_20_3_")]
    public class Msg_20_3_ : IExtensible
    {
        /// <summary>
        /// Same contract shape as Msg_20_2_, with uid under field 1 and num under field 2, so their
        /// bytes are interchangeable.
        /// </summary>
        private long _uid;

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _num;

        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"Msg_20_4_")]
    public class Msg_20_4_ : IExtensible
    {
        /// <summary>
        /// Embedded under field 1 with key 0x0A and a length prefix, like the nested members in the
        /// family messages.
        /// </summary>
        private MFriendObj _role;

        [ProtoMember(1, IsRequired = false, Name = @"role", DataFormat = DataFormat.Default), DefaultValue(null)]
        public MFriendObj role
        {
            get { return _role; }
            set { _role = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 删除好友 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_20_5")]
    public class Msg_20_5 : IExtensible
    {
        /// <summary>
        /// A uid of 0 equals the default, so it produces an empty message.
        /// </summary>
        private long _uid;

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 删除好友 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_20_5_")]
    public class Msg_20_5_ : IExtensible
    {
        /// <summary>
        /// Same layout as Msg_20_5: one varint long under field 1.
        /// </summary>
        private long _uid;

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 邀请好友 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_20_6")]
    public class Msg_20_6 : IExtensible
    {
        /// <summary>
        /// Starts as string.Empty, matching DefaultValue(""), so an empty name is omitted and reads
        /// back as empty.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 广播聊天消息 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_20_7")]
    public class Msg_20_7 : IExtensible
    {
        /// <summary>
        /// Field numbers differ from Msg_30_7. uid takes field 1, tell field 2 and hongbao field 3,
        /// so bytes from one class do not line up with the other's members.
        /// </summary>
        private long _uid;

        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _tell = string.Empty;

        [ProtoMember(2, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }
        /// <summary>
        /// With uid 2, tell "ok" and hongbao 0, the output is 08 02 12 02 6F 6B; hongbao is left
        /// out because it is 0.
        /// </summary>
        private int _hongbao;

        [ProtoMember(3, IsRequired = false, Name = @"hongbao", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int hongbao
        {
            get { return _hongbao; }
            set { _hongbao = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 广播聊天消息 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_20_7_")]
    public class Msg_20_7_ : IExtensible
    {
        /// <summary>
        /// Ten members, numbered 1 to 10 without gaps. The strings start as string.Empty and the
        /// numbers at 0, so a sender pays only for fields it changes.
        /// </summary>
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private string _name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _tell = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }

        private int _type;
        [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Carried as an opaque UTF-8 string; this class does no parsing of it.
        /// </summary>
        private string _buts = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"buts", DataFormat = DataFormat.Default), DefaultValue("")]
        public string buts
        {
            get { return _buts; }
            set { _buts = value; }
        }

        private int _color;
        [ProtoMember(6, IsRequired = false, Name = @"color", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int color
        {
            get { return _color; }
            set { _color = value; }
        }

        private int _tid;
        [ProtoMember(7, IsRequired = false, Name = @"tid", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        /// <summary>
        /// A 64-bit varint whose encoded size grows with the value: a value near 10^12 takes six
        /// bytes, and the maximum is ten.
        /// </summary>
        private long _time;
        [ProtoMember(8, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        private int _head;
        [ProtoMember(9, IsRequired = false, Name = @"head", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }

        /// <summary>
        /// Field 10 still gets a one-byte key, 0x50, because numbers 1 to 15 fit in a single key
        /// byte; a member numbered 16 or higher would need two.
        /// </summary>
        private long _hbuid;
        [ProtoMember(10, IsRequired = false, Name = @"hbuid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long hbuid
        {
            get { return _hbuid; }
            set { _hbuid = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Reachable only through IExtensible. protobuf-net uses it to keep fields this class does
        /// not declare, so they are written back if the object is re-serialized.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
