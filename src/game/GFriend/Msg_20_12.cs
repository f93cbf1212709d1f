/*
 * Protobuf-net request with four optional varint fields, numbered type, uid, num, paytype in that
 * order. Each field left at 0 is skipped on the wire, so type 0 (likes) and an unset type arrive
 * the same way.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace game.GFriend
{
    /// <summary>
    /// Gives num likes (type 0) or eggs (type 1) to uid, paid as paytype (request 20/12).
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_20_12")]
    public class Msg_20_12 : IExtensible
    {
        /// <summary>
        /// Field 1: 0 likes, 1 eggs. Other values are not rejected here.
        /// </summary>
        private int _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private long _uid;
        [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _num;
        [ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        /// <summary>
        /// Field 4. How each paytype value is charged is decided outside this contract. 0 is the
        /// default and is therefore never sent explicitly.
        /// </summary>
        private int _paytype;
        [ProtoMember(4, IsRequired = false, Name = @"paytype", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int paytype
        {
            get { return _paytype; }
            set { _paytype = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
