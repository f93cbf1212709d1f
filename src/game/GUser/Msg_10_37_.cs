/*
 * Carries two optional integers, gold under tag 1 and getGold under tag 2, each omitted when zero.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_37_")]
    public class Msg_10_37_ : IExtensible
    {
        public Msg_10_37_() {}
        
        private int _gold = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _getGold = default(int);
        /// <summary>
        /// Tag byte 0x10 precedes the varint, so a getGold of 1000 encodes as 0x10 0xE8 0x07, while
        /// any negative value needs ten bytes because TwosComplement does not zigzag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"getGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int getGold
        {
            get { return _getGold; }
            set { _getGold = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
