/*
 * Requests the couple ranking data and sends the cached version so the server can compare it. The
 * reply is Msg_10_85_.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Asks for the couple (qianshou) data; version is the cached one or 0 (request 10/85).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_85")]
    public class Msg_10_85 : IExtensible
    {
        public Msg_10_85() {}
        
        private int _version = default(int);
        /// <summary>
        /// With no cache the version is 0, which is the default, so the request body is empty. A
        /// cached version of 5 is written as field 1 with value 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
