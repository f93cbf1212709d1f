/*
 * A protobuf-net message contract for one task: seven optional fields with wire tags 1 to 7, ints
 * sent as plain varints and strings as length-delimited text. Each field's default matches its
 * DefaultValue, so protobuf-net leaves a field that still holds its default off the wire, and it
 * reads back as that default. Unknown tags are kept through the extension object.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// One task of the task list; finishNum of reqNum done, award paid as awardType.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Task")]
    public class Task : IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when it
        /// deserializes.
        /// </summary>
        public Task() {}
        
        private int _id = default(int);
        /// <summary>
        /// The tag number, not the property name, identifies the field on the wire, so changing it
        /// breaks agreement with the other side. TwosComplement encodes a negative id as a ten-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Starting at empty rather than null matches DefaultValue(""), so an unset title is not
        /// written and decodes as "".
        /// </summary>
        private string _title = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _info = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private int _award = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int award
        {
            get { return _award; }
            set { _award = value; }
        }
        private int _awardType = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"awardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int awardType
        {
            get { return _awardType; }
            set { _awardType = value; }
        }
        private int _reqNum = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reqNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reqNum
        {
            get { return _reqNum; }
            set { _reqNum = value; }
        }
        private int _finishNum = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"finishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int finishNum
        {
            get { return _finishNum; }
            set { _finishNum = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so they survive a read followed by
        /// a write; GetExtensionObject creates it only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
