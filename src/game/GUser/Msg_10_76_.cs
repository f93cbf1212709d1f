/*
 * Carries the inviter's server back as a text the player confirms. The message has one string
 * field and the extension store.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The inviter's server, as a text to confirm (reply 10/76).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_76_")]
    public class Msg_10_76_ : IExtensible
    {
        public Msg_10_76_() {}
        
        private string _tell = string.Empty;
        /// <summary>
        /// tell is empty by default and is omitted when empty, so an absent text reads back as
        /// string.Empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
