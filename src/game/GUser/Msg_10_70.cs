/*
 * Requests the joke list, with type saying whether the client already holds jokes. The reply
 * arrives as Msg_10_70_.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Asks for the jokes: type 0 first load, 1 jokes cached (request 10/70).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_70")]
    public class Msg_10_70 : IExtensible
    {
        public Msg_10_70() {}
        
        private int _type = default(int);
        /// <summary>
        /// Type 0 is the default, so a first-load request serializes to an empty body. Type 1 is
        /// written as field 1 with value 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
