/*
 * Holds two repeated fields of a GUser protobuf message: curOnline, a list of ints, and friends, a
 * list of MFriendObj.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_6_")]
        public class Msg_10_6_ : IExtensible
        {
            /// <summary>
            /// IsPacked is not set, so each int in curOnline is written as its own field-1 entry.
            /// For example, the list [3, 5] produces two tag-and-value pairs.
            /// </summary>
            private readonly List<int> _curOnline = new List<int>();
            [ProtoMember(1, Name = @"curOnline", DataFormat = DataFormat.TwosComplement)]
            public List<int> curOnline
            {
                get { return _curOnline; }
            }

            private readonly List<MFriendObj> _friends = new List<MFriendObj>();
            [ProtoMember(2, Name = @"friends", DataFormat = DataFormat.Default)]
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
