/*
 * Likes one joke by sending its id as field 1. There is no other payload.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Likes joke id (request 10/71).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_71")]
    public class Msg_10_71 : IExtensible
    {
        public Msg_10_71() {}
        
        private int _id = default(int);
        /// <summary>
        /// Joke id 0 is the default and is not serialized, so a like for id 0 arrives as an empty
        /// body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
