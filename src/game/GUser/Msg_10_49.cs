/*
 * Sends age as int field 1, varint-encoded. 0 is not written because it equals the default, while
 * a negative age takes ten bytes as a two's-complement varint.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Changes the player's age (request 10/49).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_49")]
    public class Msg_10_49 : IExtensible
    {
        public Msg_10_49() {}
        
        private int _age = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int age
        {
            get { return _age; }
            set { _age = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
