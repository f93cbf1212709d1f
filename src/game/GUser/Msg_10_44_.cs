/*
 * Carries an integer newVersion under tag 1 and two strings, url and vername, under tags 2 and 3,
 * all optional and all skipped on write while at their defaults of 0 or empty.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_44_")]
    public class Msg_10_44_ : IExtensible
    {
        public Msg_10_44_() {}
        
        private int _newVersion = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int newVersion
        {
            get { return _newVersion; }
            set { _newVersion = value; }
        }
        private string _url = string.Empty;
        /// <summary>
        /// Both string fields are length-prefixed UTF-8; a 200-byte string needs a two-byte length
        /// prefix, 0xC8 0x01, so its field costs 203 bytes including the tag byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private string _vername = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vername", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string vername
        {
            get { return _vername; }
            set { _vername = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
