/*
 * Receives one string, url, from protobuf field 1. When the field is left out, url keeps its
 * initial string.Empty, so callers see an empty string rather than null.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Opens a URL (reply 10/46).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_46_")]
    public class Msg_10_46_ : IExtensible
    {
        public Msg_10_46_() {}
        
        private string _url = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
