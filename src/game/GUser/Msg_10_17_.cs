/*
 * Carries two integers and three strings as optional protobuf-net fields, matched on the wire by
 * tag numbers 1 to 5 rather than by property names. Each member starts at the value its
 * DefaultValue names, so protobuf-net leaves it out of the output until it changes, and the reader
 * ends up with the same value either way.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_17_")]
    public class Msg_10_17_ : IExtensible
    {
        public Msg_10_17_() {}
        
        private int _type = default(int);
        /// <summary>
        /// Tag 1 is a plain varint: 300 is written as 0x08 0xAC 0x02, while any negative value
        /// costs ten bytes because TwosComplement does not zigzag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _tell = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string tell
        {
            get { return _tell; }
            set { _tell = value; }
        }
        private string _butName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"butName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string butName
        {
            get { return _butName; }
            set { _butName = value; }
        }
        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _url = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Fields read from the wire under tags this class does not declare are parked in
        /// extensionObject, which is created here on demand when createIfMissing is true, so they
        /// are written back when the instance is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
