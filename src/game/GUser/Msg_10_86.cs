/*
 * Buys or uses one table skin. pifu selects the skin and type selects the action. The two ints are
 * written as fields 1 and 2.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Buys (type 1) or uses (type 0) table skin pifu (request 10/86).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_86")]
    public class Msg_10_86 : IExtensible
    {
        public Msg_10_86() {}
        
        private int _pifu = default(int);
        /// <summary>
        /// The skin id, field 1. It is omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pifu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pifu
        {
            get { return _pifu; }
            set { _pifu = value; }
        }
        private int _type = default(int);
        /// <summary>
        /// Use is type 0, the default, so it is not serialized. For example, pifu 3 with type 0
        /// puts only field 1 on the wire, while pifu 3 with type 1 writes both fields.
        /// </summary>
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
