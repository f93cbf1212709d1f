/*
 * Protobuf-net request carrying a recipient list, a message text and an amount. The list is
 * created with the object and only read through the getter, so recipients are added to it, never
 * replaced.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// Sends a red packet of hongbao to uids with a message (request 20/14).
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_14")]
    public class Msg_20_14 : IExtensible
    {
        /// <summary>
        /// Repeated field 1, not packed: each uid is its own tagged varint, and an empty list sends
        /// no recipients.
        /// </summary>
        private readonly List<long> _uids = new List<long>();
        [ProtoMember(1, Name = @"uids", DataFormat = DataFormat.TwosComplement)]
        public List<long> uids
        {
            get { return _uids; }
        }

        private string _message = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default), DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Field 3, an int amount; 0 equals the default and is left out.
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
}
