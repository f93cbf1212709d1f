/*
 * Sends xid as int field 1 in varint form. A 0 xid equals the default and is omitted, so the
 * request then holds no fields and decodes back to 0.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Wears medal xid (request 10/59).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_59")]
    public class Msg_10_59 : IExtensible
    {
        public Msg_10_59() {}
        
        private int _xid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"xid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int xid
        {
            get { return _xid; }
            set { _xid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
