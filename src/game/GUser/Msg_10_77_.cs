/*
 * Tells the client to go to a room server. It carries a message text, a uid, the target host, and
 * two int codes, type and gameType. All five fields are optional, and each field left at its
 * default is absent from the wire.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Go to a room server (reply 10/77): url is the bare host name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_77_")]
    public class Msg_10_77_ : IExtensible
    {
        public Msg_10_77_() {}
        
        private string _tell = string.Empty;
        /// <summary>
        /// Text for the player, field 1. It stays string.Empty when the server sends none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }
        private long _uid = default(long);
        /// <summary>
        /// A 64-bit id, field 2. It reads as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _url = string.Empty;
        /// <summary>
        /// Holds the bare host name only. An empty url is the default and is not written, so
        /// readers should treat string.Empty as no host.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private int _type = default(int);
        /// <summary>
        /// Field 4 is a separate code from gameType in field 5. Both default to 0 and are omitted
        /// at 0, so a reader cannot tell an absent code from 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _gameType = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gameType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameType
        {
            get { return _gameType; }
            set { _gameType = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps any unknown fields so they are written back unchanged. createIfMissing false
        /// returns the store only if it already exists.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
