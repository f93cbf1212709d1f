/*
 * Sends a phone number to the server as a single 64-bit field. Set phone on a new instance and
 * serialize; there is no other state.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Names the inviter by phone (request 10/62).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_62")]
    public class Msg_10_62 : IExtensible
    {
        public Msg_10_62() {}
        
        private long _phone = default(long);
        /// <summary>
        /// The field is a long because a value above 2,147,483,647 would not fit an int.
        /// TwosComplement writes it as a plain varint, and a phone of 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
