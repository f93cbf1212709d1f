/*
 * Sends one long, uid, as protobuf field 1 in TwosComplement varint form. A uid of 0 is the
 * default and is omitted, so the request then carries no fields.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Asks for the VIP text of uid (request 10/47).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_47")]
    public class Msg_10_47 : IExtensible
    {
        public Msg_10_47() {}
        
        private long _uid = default(long);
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
