/*
 * Protobuf-net request 10/78 with a single optional uid in field 1, encoded as a varint; because
 * its default is 0, a uid of 0 is left off the wire.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Asks for the couple star text of uid, 0 when not the player's couple (request 10/78).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_78")]
    public class Msg_10_78 : IExtensible
    {
        public Msg_10_78() {}
        
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Keeps fields this class does not know so that protobuf-net can carry them along; the
        /// store is made only when createIfMissing asks for it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
