/*
 * Delivers a sender's uid together with two strings, name and tips, as fields 1 to 3. Each field
 * is left out when it is 0 or empty, and decoding fills only the fields that are present.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// A private-chat notice from uid (reply 10/50).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_50_")]
    public class Msg_10_50_ : IExtensible
    {
        public Msg_10_50_() {}
        
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        /// <summary>
        /// Both strings start as string.Empty to match their DefaultValue(""), so a missing name or
        /// tips reads as empty instead of null.
        /// </summary>
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _tips = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        /// <summary>
        /// Unknown fields from the sender are stored here and written back out if this object is
        /// re-encoded.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
