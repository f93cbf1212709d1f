/*
 * Wraps a single repeated list of MFriendObj as protobuf field 1 of a GUser message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_9_")]
        public class Msg_10_9_ : IExtensible
        {
            /// <summary>
            /// The list is get-only, so fill it with Add. Each friend becomes one length-prefixed
            /// field-1 entry, and an empty list writes nothing.
            /// </summary>
            private readonly List<MFriendObj> _friends = new List<MFriendObj>();
            [ProtoMember(1, Name = @"friends", DataFormat = DataFormat.Default)]
            public List<MFriendObj> friends
            {
                get { return _friends; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
