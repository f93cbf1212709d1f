/*
 * Protobuf-net contract with three optional fields. A field holding its declared default (0 or the
 * empty string) is left off the wire and reads back as that default, so an unset field and an
 * explicit default look the same to the receiver.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// A server-defined button of a message was pressed (request 20/10); but is the button text.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_10")]
    public class Msg_20_10 : IExtensible
    {
        private long _uid;
        /// <summary>
        /// Field 1, a plain varint; a negative uid would take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _type;
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Starts as the empty string rather than null, matching DefaultValue(""), so an unset
        /// button text is simply not sent.
        /// </summary>
        private string _but = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"but", DataFormat = DataFormat.Default), DefaultValue("")]
        public string but
        {
            get { return _but; }
            set { _but = value; }
        }
        /// <summary>
        /// protobuf-net keeps fields this contract does not declare here, so they survive a read
        /// and write.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
