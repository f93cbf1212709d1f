/*
 * Carries two optional fields, the int type at tag 1 and the string tell at tag 2. protobuf-net
 * writes each one only when it differs from 0 or the empty string.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Shows the guide overlay of the given type with the server's text (reply 10/45).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_45_")]
    public class Msg_10_45_ : IExtensible
    {
        public Msg_10_45_() {}
        
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// tell is encoded as length-prefixed UTF-8 under DataFormat.Default. It starts empty, so
        /// an absent field 2 gives string.Empty, not null.
        /// </summary>
        private string _tell = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
