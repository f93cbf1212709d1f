/*
 * Describes one store item as a protobuf-net contract with eight optional fields. They are an id,
 * a name, two int codes, type and mtype, a price, a zhekou value, an image name and a num. Every
 * field equal to its default, 0 or string.Empty, is left off the wire. A freshly constructed item
 * therefore serializes to an empty body, and a reader cannot tell a missing field from its
 * default.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// One store item; img is a sprite name.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MGoodObj")]
    public class MGoodObj : IExtensible
    {
        public MGoodObj() {}
        
        private int _id = default(int);
        /// <summary>
        /// The item id, field 1. An id of 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = string.Empty;
        /// <summary>
        /// The display name, field 2. It is empty by default and omitted when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _type = default(int);
        /// <summary>
        /// Field 3 and mtype in field 4 are two separate int codes. Both read as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _mtype = default(int);
        /// <summary>
        /// The second code, field 4, omitted at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mtype
        {
            get { return _mtype; }
            set { _mtype = value; }
        }
        private int _price = default(int);
        /// <summary>
        /// The price is a plain int in field 5. A price of 0 is not written and reads back as 0. A
        /// negative price would take ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
        private int _zhekou = default(int);
        /// <summary>
        /// zhekou is stored as an int in field 6, and a value of 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"zhekou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int zhekou
        {
            get { return _zhekou; }
            set { _zhekou = value; }
        }
        private string _img = string.Empty;
        /// <summary>
        /// The sprite name, field 7. It defaults to string.Empty, so an item without an image reads
        /// back with an empty name, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"img", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string img
        {
            get { return _img; }
            set { _img = value; }
        }
        private int _num = default(int);
        /// <summary>
        /// The count, field 8. A num of 0 is omitted from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Unknown fields are kept in this store and rewritten on serialization. The store is
        /// created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
