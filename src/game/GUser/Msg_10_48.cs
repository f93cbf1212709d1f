/*
 * Sends the new signature text as string field 1. An empty sign equals the DefaultValue and is not
 * written, so it cannot be told apart from a message without field 1.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Changes the player's signature (request 10/48).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_48")]
    public class Msg_10_48 : IExtensible
    {
        public Msg_10_48() {}
        
        private string _sign = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
