/*
 * Asks the server which server an inviter is on, keyed by the inviter's uid. The answer comes back
 * as Msg_10_76_.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Asks for the server of inviter uid (request 10/76).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_76")]
    public class Msg_10_76 : IExtensible
    {
        public Msg_10_76() {}
        
        private long _uid = default(long);
        /// <summary>
        /// As with the other uid requests, a 0 uid is not written and the server reads the default
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
