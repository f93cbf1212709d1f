/*
 * Sends the text of a new joke to the server as the content string. The message has no other
 * field.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Submits a joke (request 10/72).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_72")]
    public class Msg_10_72 : IExtensible
    {
        public Msg_10_72() {}
        
        private string _content = string.Empty;
        /// <summary>
        /// Empty content equals the default and is not written. A submission of empty text
        /// therefore arrives with no field at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
