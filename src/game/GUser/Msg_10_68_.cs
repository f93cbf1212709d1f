/*
 * Carries the text the server sends after a character change. The reply has one field, tips, read
 * as field 1.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Result text of a character change (reply 10/68).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_68_")]
    public class Msg_10_68_ : IExtensible
    {
        public Msg_10_68_() {}
        
        private string _tips = string.Empty;
        /// <summary>
        /// The field starts as string.Empty, and an empty string matches the default, so it is not
        /// written. An unset reply therefore reads back as an empty string, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
