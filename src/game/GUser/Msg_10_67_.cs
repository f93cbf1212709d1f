/*
 * Returns the account's character slots as a repeated nested message. Each slot is one
 * MChangeRoleObj, written in list order as field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The character slots of the account (reply 10/67).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_67_")]
    public class Msg_10_67_ : IExtensible
    {
        public Msg_10_67_() {}
        
        /// <summary>
        /// The list is readonly and created with the object, so roles is never null. protobuf-net
        /// adds read items to this list, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MChangeRoleObj> _roles = new global::System.Collections.Generic.List<MChangeRoleObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MChangeRoleObj> roles
        {
            get { return _roles; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
