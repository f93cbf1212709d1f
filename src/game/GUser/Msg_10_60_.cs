/*
 * Carries a player id and that player's record object back from the server. The serializer reads
 * uid as field 1 and the nested jilu message as field 2.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// A game record (reply 10/60); uid 0 marks the player's own record, else it is uid's.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_60_")]
    public class Msg_10_60_ : IExtensible
    {
        public Msg_10_60_() {}
        
        private long _uid = default(long);
        /// <summary>
        /// When the record is the player's own, uid is 0, so the field is absent on the wire and
        /// reads back as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private MRoleJiLuObj _jilu;
        /// <summary>
        /// The default is null, so a reply without a record leaves jilu null; readers must check it
        /// before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"jilu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MRoleJiLuObj jilu
        {
            get { return _jilu; }
            set { _jilu = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
