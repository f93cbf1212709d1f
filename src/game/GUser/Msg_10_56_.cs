/*
 * Receives a repeated list of MFriendObj sub-messages at tag 1, plus an int type at tag 2 that is
 * omitted when it is 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Online friends (reply 10/56).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_56_")]
    public class Msg_10_56_ : IExtensible
    {
        public Msg_10_56_() {}
        
        /// <summary>
        /// protobuf-net appends each decoded MFriendObj to this list in wire order. With no setter,
        /// the list object stays the one created here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MFriendObj> _onlines = new global::System.Collections.Generic.List<MFriendObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"onlines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MFriendObj> onlines
        {
            get { return _onlines; }
        }
        /// <summary>
        /// type has tag 2 even though it follows a repeated field, and a decoder accepts it
        /// wherever it appears in the stream.
        /// </summary>
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
