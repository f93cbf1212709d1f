/*
 * Defines protobuf-net message contracts for family features. Each class is a plain data holder
 * whose properties map to numbered protobuf fields, with no logic between them. A sender fills the
 * properties and hands the object to a protobuf-net serializer. The receiver gets a new instance
 * with the sent fields set and the rest left at their declared defaults. The classes differ only
 * in field layout: scalars, strings, one nested object, or a list of longs. Every class also keeps
 * a slot for undeclared fields, so unknown data survives a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFamily
{

    // - 通用辅助信息列表 ------------------------------------ //
    // - 第一次打开界面时发送此信息 ------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_5_")]
    public class Msg_30_5_ : IExtensible
    {
        /// <summary>
        /// Null until set. With DefaultValue(null), a null member is left out of the output, so an
        /// instance with nothing assigned serializes to zero bytes.
        /// </summary>
        private MFamilyAddObj _add;

        /// <summary>
        /// DataFormat.Default on a class-typed member writes it as an embedded message: key byte
        /// 0x0A (field 1, length-delimited), then the length, then the nested object's own fields.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"add", DataFormat = DataFormat.Default), DefaultValue(null)]
        public MFamilyAddObj add
        {
            get { return _add; }
            set { _add = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not declare. It stays null
        /// until protobuf-net first asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation, so this is reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject creates the store through the ref on demand, or
        /// returns the existing one. That store lets unknown fields be written back when the object
        /// is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 发言 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_7")]
    public class Msg_30_7 : IExtensible
    {
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an untouched instance does not emit
        /// field 1 at all.
        /// </summary>
        private string _tell = string.Empty;
        private int _hongbao;

        /// <summary>
        /// Strings go out UTF-8 encoded behind a length prefix. For tell "hi" and hongbao 5, the
        /// whole message is 0A 02 68 69 10 05.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default), DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint, so small positive values take one byte.
        /// A negative value is sign-extended to 64 bits and costs ten bytes; for example, -1
        /// becomes FF FF FF FF FF FF FF FF FF 01.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"hongbao", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int hongbao
        {
            get { return _hongbao; }
            set { _hongbao = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    // - 发言，广播 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_7_")]
    public class Msg_30_7_ : IExtensible
    {
        /// <summary>
        /// Same single-embedded-member shape as Msg_30_5_, under field 1. Protobuf bytes carry no
        /// type name, so the receiver must already know which class to parse into.
        /// </summary>
        private MFamilyChatObj _chat;

        [ProtoMember(1, IsRequired = false, Name = @"chat", DataFormat = DataFormat.Default), DefaultValue(null)]
        public MFamilyChatObj chat
        {
            get { return _chat; }
            set { _chat = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 领取功法 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_8_")]
    public class Msg_30_8_ : IExtensible
    {
        /// <summary>
        /// Both ints are varints under fields 1 and 2. With lingquHour 48 and dout 0 the output is
        /// just 08 30, because dout equals its default and is skipped.
        /// </summary>
        private int _lingquHour;
        private int _dout;

        // 领取了几小时 48 或者领取上限
        [ProtoMember(1, IsRequired = false, Name = @"lingquHour", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int lingquHour
        {
            get { return _lingquHour; }
            set { _lingquHour = value; }
        }

        // 斗 包含加成
        [ProtoMember(2, IsRequired = false, Name = @"dout", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int dout
        {
            get { return _dout; }
            set { _dout = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 请求家族动态 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_9_")]
    public class Msg_30_9_ : IExtensible
    {
        /// <summary>
        /// Left null when unset; a decoded instance then has dongtai null and needs a check before
        /// use.
        /// </summary>
        private MFamilyDongTaiObj _dongtai;

        [ProtoMember(1, IsRequired = false, Name = @"dongtai", DataFormat = DataFormat.Default), DefaultValue(null)]
        public MFamilyDongTaiObj dongtai
        {
            get { return _dongtai; }
            set { _dongtai = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 请求一个角色的详情 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_11")]
    public class Msg_30_11 : IExtensible
    {
        /// <summary>
        /// Zero equals the declared default, so a type of 0 is never written and reads back as 0.
        /// Only non-zero values reach the wire.
        /// </summary>
        private int _type;
        /// <summary>
        /// Serialized as a varint of the full 64-bit value. A uid of 1000 is written as 10 E8 07:
        /// the key for field 2, then two varint bytes.
        /// </summary>
        private long _uid;

        // 查看类型 1=自己 2=查看别人
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        // 玩家uid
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

    // - 请求一个角色的详情returns ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_11_")]
    public class Msg_30_11_ : IExtensible
    {
        /// <summary>
        /// Fields 1 and 2 use the same numbers, types and encoding as Msg_30_11, so they decode
        /// identically in both classes; field 3 adds the nested object.
        /// </summary>
        private int _type;
        private long _uid;
        /// <summary>
        /// Stays null if the sender leaves it unset while type and uid still arrive, so a reader
        /// cannot assume role is present just because uid is non-zero.
        /// </summary>
        private MFamilyObj _role;

        // 查看类型 1=自己 2=查看别人
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        // 玩家uid
        [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"role", DataFormat = DataFormat.Default), DefaultValue(null)]
        public MFamilyObj role
        {
            get { return _role; }
            set { _role = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 编辑公告 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_12")]
    public class Msg_30_12 : IExtensible
    {
        /// <summary>
        /// string.Empty pairs with DefaultValue(""), so an empty text produces an empty message
        /// rather than an empty field 1.
        /// </summary>
        private string _gonggao = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = @"gonggao", DataFormat = DataFormat.Default), DefaultValue("")]
        public string gonggao
        {
            get { return _gonggao; }
            set { _gonggao = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 编辑公告returns ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_12_")]
    public class Msg_30_12_ : IExtensible
    {
        /// <summary>
        /// The member name differs from Msg_30_12's, but field number 1 and the string wire type
        /// match. Bytes produced by one class therefore parse into the other; the Name value
        /// affects schemas, not the wire.
        /// </summary>
        private string _gongao = string.Empty;

        [ProtoMember(1, IsRequired = false, Name = @"gongao", DataFormat = DataFormat.Default), DefaultValue("")]
        public string gongao
        {
            get { return _gongao; }
            set { _gongao = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 编辑 职位 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_13")]
    public class Msg_30_13 : IExtensible
    {
        /// <summary>
        /// familyId 0 is the default and is omitted, so a receiver cannot tell an explicit 0 from a
        /// missing field.
        /// </summary>
        private int _familyId;
        /// <summary>
        /// With type 4 and familyId 0 the output is 10 04: only field 2 is written.
        /// </summary>
        private int _type;

        [ProtoMember(1, IsRequired = false, Name = @"familyId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int familyId
        {
            get { return _familyId; }
            set { _familyId = value; }
        }

        // 族长2 副族长4 商士6 其他0
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 踢出家族 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_14")]
    public class Msg_30_14 : IExtensible
    {
        /// <summary>
        /// One varint int under field 1, the same layout as Msg_30_14_.
        /// </summary>
        private int _num;

        // 键值Key
        [ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 踢出家族returns ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_14_")]
    public class Msg_30_14_ : IExtensible
    {
        /// <summary>
        /// Same single-int layout as Msg_30_14, so either class decodes the other's bytes.
        /// </summary>
        private int _num;

        // 键值Key
        [ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 请求战报 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_15")]
    public class Msg_30_15 : IExtensible
    {
        /// <summary>
        /// A zhanVersion of 0 produces an empty payload, since zero matches the default and is
        /// skipped.
        /// </summary>
        private int _zhanVersion;

        // 战报 客户端版本
        [ProtoMember(1, IsRequired = false, Name = @"zhanVersion", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int zhanVersion
        {
            get { return _zhanVersion; }
            set { _zhanVersion = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 请求战报returns ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_15_")]
    public class Msg_30_15_ : IExtensible
    {
        /// <summary>
        /// Null when field 1 is absent from the input. When present, its bytes are read as one
        /// length-prefixed block.
        /// </summary>
        private MFamilyZhan _zhan;

        [ProtoMember(1, IsRequired = false, Name = @"zhan", DataFormat = DataFormat.Default), DefaultValue(null)]
        public MFamilyZhan zhan
        {
            get { return _zhan; }
            set { _zhan = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 请求领取竞技积分 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_16_")]
    public class Msg_30_16_ : IExtensible
    {
        /// <summary>
        /// Because 0 is the default it is never written. A message with jifen 0 serializes to zero
        /// bytes, and the receiver reads 0 exactly as if the field had been omitted.
        /// </summary>
        private int _jifen;

        // 领取的积分 传0就是所有
        [ProtoMember(1, IsRequired = false, Name = @"jifen", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int jifen
        {
            get { return _jifen; }
            set { _jifen = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 退出家族 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_19")]
    public class Msg_30_19 : IExtensible
    {
        /// <summary>
        /// Initialized to string.Empty, so the getter does not return null on a new instance or one
        /// decoded without field 1.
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

    // - 退出家族returns ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_19_")]
    public class Msg_30_19_ : IExtensible
    {
        /// <summary>
        /// Identical layout to Msg_30_19: one UTF-8 string under field 1.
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

    // - 通知其他人，某人上下线 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_22_")]
    public class Msg_30_22_ : IExtensible
    {
        /// <summary>
        /// Readonly with a getter-only property, so callers fill the list with Add. Deserialization
        /// also adds into this same list instance rather than replacing it.
        /// </summary>
        private readonly List<long> _onlines = new List<long>();

        /// <summary>
        /// There is no IsPacked, so each element is written with its own key. The uids 5 and 1000
        /// become 08 05 08 E8 07, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name = @"onlines", DataFormat = DataFormat.TwosComplement)]
        public List<long> onlines
        {
            get { return _onlines; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 通知上限以及自动领取时间 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_23_")]
    public class Msg_30_23_ : IExtensible
    {
        /// <summary>
        /// Both members are varint ints under fields 1 and 2; a negative value in either costs ten
        /// bytes on the wire.
        /// </summary>
        private int _fuLiLenTime;
        private int _huanleDou;

        [ProtoMember(1, IsRequired = false, Name = @"fuLiLenTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int fuLiLenTime
        {
            get { return _fuLiLenTime; }
            set { _fuLiLenTime = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"huanleDou", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int huanleDou
        {
            get { return _huanleDou; }
            set { _huanleDou = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // - 提现 ------------------------------------------ //
    // - 请求开关 ------------------------------------------ //
    [Serializable, ProtoContract(Name = @"Msg_30_24")]
    public class Msg_30_24 : IExtensible
    {
        /// <summary>
        /// Sent as a varint under field 1: auto 1 encodes as 08 01, while auto 0 leaves the message
        /// empty.
        /// </summary>
        private int _auto;

        [ProtoMember(1, IsRequired = false, Name = @"auto", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int auto
        {
            get { return _auto; }
            set { _auto = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
