/*
 * Reports the slot as int field 1, the same tag and type as the request. A decoder that finds no
 * field 1 leaves index at 0, which is outside the 1..3 slot range.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The medal in slot index was taken off (reply 10/58).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_58_")]
    public class Msg_10_58_ : IExtensible
    {
        public Msg_10_58_() {}
        
        private int _index = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
