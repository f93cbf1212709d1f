/*
 * Carries the flash-sale state as a protobuf-net message of one int and two strings under tags 1
 * to 3, with unknown tags kept in the extension store. A zero lenTime and empty strings are
 * omitted when written and come back as those defaults.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// The flash sale: seconds left, its text and the sprite of the goods.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MMiaoShaObj")]
    public class MMiaoShaObj : IExtensible
    {
        public MMiaoShaObj() {}
        
        /// <summary>
        /// lenTime uses plain varint encoding, so a negative count takes ten bytes on the wire,
        /// while zero is not sent at all.
        /// </summary>
        private int _lenTime = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lenTime
        {
            get { return _lenTime; }
            set { _lenTime = value; }
        }
        /// <summary>
        /// Both strings start as string.Empty, so a message without tell or goodImg yields empty
        /// strings rather than null.
        /// </summary>
        private string _tell = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }
        private string _goodImg = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodImg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string goodImg
        {
            get { return _goodImg; }
            set { _goodImg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
