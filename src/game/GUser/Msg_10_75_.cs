/*
 * Returns the events text as one string field. There are no lists and no nested objects.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The events text (reply 10/75).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_75_")]
    public class Msg_10_75_ : IExtensible
    {
        public Msg_10_75_() {}
        
        private string _tell = string.Empty;
        /// <summary>
        /// The text starts as string.Empty and is omitted when empty, so a reply with no events
        /// reads back as empty, not null.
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
