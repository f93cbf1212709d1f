/*
 * Sends two optional varint fields, id as an int at tag 1 and uid as a long at tag 2. Either one
 * is omitted when it is 0, so a request with both at 0 encodes to nothing.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Asks for the text of medal id of player uid (request 10/53).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_53")]
    public class Msg_10_53 : IExtensible
    {
        public Msg_10_53() {}
        
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// uid takes tag 2. protobuf-net matches fields by tag, not by where the property sits in
        /// the class, so reordering the properties would not change the bytes.
        /// </summary>
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
