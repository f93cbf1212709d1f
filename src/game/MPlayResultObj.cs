/*
 * Holds one player's outcome row for a hand as a protobuf-net message: nine optional ints, a
 * string and a repeated int list under tags 1 to 10, plus an extension store for undeclared tags.
 * A read fills the properties by tag. Any scalar left at its default is skipped on write, so
 * receivers see 0 or an empty string for anything not sent. The row has no behaviour and shares no
 * state with other rows.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// One player's row of a hand's result (Msg_60_20_.results); cards are that player's point
    /// cards.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MPlayResultObj")]
    public class MPlayResultObj : IExtensible
    {
        public MPlayResultObj() {}
        
        /// <summary>
        /// uid is a 64-bit varint. Tags 1 to 10 fix the wire layout, so a new field needs a fresh
        /// tag above 10 rather than reuse of an existing number.
        /// </summary>
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _addDou = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int addDou
        {
            get { return _addDou; }
            set { _addDou = value; }
        }
        private int _addJiFen = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"addJiFen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int addJiFen
        {
            get { return _addJiFen; }
            set { _addJiFen = value; }
        }
        /// <summary>
        /// Empty by default and omitted from the wire when empty, so a text that was not sent reads
        /// back as "" rather than null.
        /// </summary>
        private string _addETell = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"addETell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string addETell
        {
            get { return _addETell; }
            set { _addETell = value; }
        }
        private int _doublejf = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"doublejf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int doublejf
        {
            get { return _doublejf; }
            set { _doublejf = value; }
        }
        /// <summary>
        /// A readonly list behind a get-only property: protobuf-net adds each decoded card to this
        /// same list instead of replacing it. Reading a second message into the same object
        /// therefore leaves the earlier cards in front. Without IsPacked, each card is written with
        /// its own tag, so 5 cards cost 5 tag bytes plus 5 varints.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _cards = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"cards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> cards
        {
            get { return _cards; }
        }
        /// <summary>
        /// Like the other ints here, biger, addType, family and qianshou decode to 0 when absent,
        /// so 0 also stands for not sent.
        /// </summary>
        private int _biger = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"biger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int biger
        {
            get { return _biger; }
            set { _biger = value; }
        }
        private int _addType = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"addType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int addType
        {
            get { return _addType; }
            set { _addType = value; }
        }
        private int _family = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"family", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int family
        {
            get { return _family; }
            set { _family = value; }
        }
        private int _qianshou = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"qianshou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int qianshou
        {
            get { return _qianshou; }
            set { _qianshou = value; }
        }
        /// <summary>
        /// Holds fields with undeclared tags so they survive a read and re-write. It stays null
        /// until GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
