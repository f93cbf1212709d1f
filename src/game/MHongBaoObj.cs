/*
 * Holds one red packet as a protobuf-net message, with uid, num and gets under tags 1 to 3. The
 * extension object keeps fields with any other tag, so reading and then writing the packet does
 * not drop them. The class has no logic, and callers set or read its properties directly.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// A red packet: uid is the packet id, num the amount, and each entry of gets packs a taker as
    /// uid*10000+amount.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MHongBaoObj")]
    public class MHongBaoObj : IExtensible
    {
        public MHongBaoObj() {}
        
        private long _uid = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// A readonly list behind a get-only property, so a read adds each repeated entry to this
        /// one list. With the packing in the summary, uid 123 taking 50 gives 1230050, which splits
        /// back as 1230050/10000 = 123 and 1230050%10000 = 50. That round trip holds only while the
        /// amount stays under 10000.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _gets = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(3, Name=@"gets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> gets
        {
            get { return _gets; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
