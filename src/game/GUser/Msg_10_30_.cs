/*
 * Bundles seven repeated MTopObj lists, three repeated integer lists and one topVersion integer
 * into a protobuf-net contract. Every list is allocated with the instance and has only a getter,
 * so callers and the deserializer fill the existing lists rather than assign new ones. Tags run 1
 * to 6 and then 8 to 12; no member owns tag 7, so a field 7 arriving on the wire lands in the
 * extension store instead of a property.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_30_")]
    public class Msg_10_30_ : IExtensible
    {
        public Msg_10_30_() {}
        
        /// <summary>
        /// Each tag-1 element arrives as its own length-prefixed MTopObj record and is appended in
        /// wire order, so list order matches the sender's order; an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MTopObj> _jfAllList = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"jfAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> jfAllList
        {
            get { return _jfAllList; }
        }
  
        private readonly global::System.Collections.Generic.List<MTopObj> _jifenList = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(2, Name=@"jifenList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> jifenList
        {
            get { return _jifenList; }
        }
  
        private readonly global::System.Collections.Generic.List<MTopObj> _zhanList = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(3, Name=@"zhanList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> zhanList
        {
            get { return _zhanList; }
        }
  
        /// <summary>
        /// The lists are independent and no reference tracking is configured, so one MTopObj added
        /// to two lists is serialized twice and comes back as two separate objects.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MTopObj> _winList = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(4, Name=@"winList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> winList
        {
            get { return _winList; }
        }
  
        private readonly global::System.Collections.Generic.List<MTopObj> _myList = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(5, Name=@"myList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> myList
        {
            get { return _myList; }
        }
  
        private int _topVersion = default(int);
        /// <summary>
        /// Zero equals the DefaultValue and is not written, so a reader cannot tell an unset
        /// topVersion from one set to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"topVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int topVersion
        {
            get { return _topVersion; }
            set { _topVersion = value; }
        }
        private readonly global::System.Collections.Generic.List<MTopObj> _jifendayList = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(8, Name=@"jifendayList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> jifendayList
        {
            get { return _jifendayList; }
        }
  
        private readonly global::System.Collections.Generic.List<MTopObj> _zhanYueList = new global::System.Collections.Generic.List<MTopObj>();
        [global::ProtoBuf.ProtoMember(9, Name=@"zhanYueList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MTopObj> zhanYueList
        {
            get { return _zhanYueList; }
        }
  
        private readonly global::System.Collections.Generic.List<int> _daygives = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The integer lists use TwosComplement without IsPacked, so each element gets its own tag:
        /// the values 1, 2, 3 under tag 10 take six bytes, 0x50 0x01 0x50 0x02 0x50 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"daygives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> daygives
        {
            get { return _daygives; }
        }
  
        private readonly global::System.Collections.Generic.List<int> _zhougives = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Uses the same per-element encoding as daygives, under tag 11; a negative entry costs ten
        /// bytes plus its tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"zhougives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> zhougives
        {
            get { return _zhougives; }
        }
  
        private readonly global::System.Collections.Generic.List<int> _monthgives = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(12, Name=@"monthgives", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> monthgives
        {
            get { return _monthgives; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Returns protobuf-net's store for fields this class does not declare, such as anything
        /// sent under tag 7, and allocates it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
