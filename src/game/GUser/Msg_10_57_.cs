/*
 * Receives the friends as repeated MFriendObj sub-messages at tag 1, along with one MRoleFriendObj
 * sub-message at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The full friend list with the player's friend notes (reply 10/57).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_57_")]
    public class Msg_10_57_ : IExtensible
    {
        public Msg_10_57_() {}
        
        /// <summary>
        /// friends is created with the object and only appended to during decoding, so it is empty
        /// rather than null when field 1 is missing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MFriendObj> _friends = new global::System.Collections.Generic.List<MFriendObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MFriendObj> friends
        {
            get { return _friends; }
        }
        /// <summary>
        /// Unlike the list, roleFriend starts null, and DefaultValue(null) keeps a null from being
        /// written. Readers get null whenever no field 2 arrives.
        /// </summary>
        private MRoleFriendObj _roleFriend;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleFriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MRoleFriendObj roleFriend
        {
            get { return _roleFriend; }
            set { _roleFriend = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
