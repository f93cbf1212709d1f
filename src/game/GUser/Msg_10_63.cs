/*
 * Asks for one game type's text by sending gametype as field 1. The serializer writes nothing else
 * besides any unknown fields kept by the extension store.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Asks for the text of a game type (request 10/63).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_63")]
    public class Msg_10_63 : IExtensible
    {
        public Msg_10_63() {}
        
        private int _gametype = default(int);
        /// <summary>
        /// Game type 0 equals the default, so it is omitted and the message body is then empty; the
        /// server still reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gametype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gametype
        {
            get { return _gametype; }
            set { _gametype = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
