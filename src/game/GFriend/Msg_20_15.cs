/*
 * Protobuf-net request with two optional fields. An empty beizhu equals the default and is not
 * written, so clearing a note and leaving it unset are encoded the same way.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// Sets the note (beizhu) shown for friend uid (request 20/15).
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_15")]
    public class Msg_20_15 : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Initialised to string.Empty to match DefaultValue(""), so a new message never serialises
        /// a null text.
        /// </summary>
        private string _beizhu = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"beizhu", DataFormat = DataFormat.Default), DefaultValue("")]
        public string beizhu
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
