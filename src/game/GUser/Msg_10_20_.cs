/*
 * Combines a repeated list of MGoodObj messages, an integer and one optional MMiaoShaObj
 * sub-message into a single protobuf-net contract under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_20_")]
    public class Msg_10_20_ : IExtensible
    {
        public Msg_10_20_() {}
        
        /// <summary>
        /// The list is created with the object and has no setter, so protobuf-net deserializes by
        /// appending each tag-1 element to it; merging a second payload into the same instance adds
        /// to the items rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MGoodObj> _goods = new global::System.Collections.Generic.List<MGoodObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MGoodObj> goods
        {
            get { return _goods; }
        }
  
        private int _androidMyPay = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"androidMyPay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int androidMyPay
        {
            get { return _androidMyPay; }
            set { _androidMyPay = value; }
        }
        private MMiaoShaObj _miaosha;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"miaosha", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MMiaoShaObj miaosha
        {
            get { return _miaosha; }
            set { _miaosha = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
