/*
 * Protobuf-net request with two optional varint fields. A uid or num of 0 equals the default, so
 * it is not written and the receiver sees it as missing.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// Gives num coins to uid (request 20/11).
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_11")]
    public class Msg_20_11 : IExtensible
    {
        private long _uid;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// A 32-bit int, so one gift can carry at most int.MaxValue coins. The contract itself
        /// accepts zero or negative values; any range check happens before the message is built.
        /// </summary>
        private int _num;
        [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
