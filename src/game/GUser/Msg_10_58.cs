/*
 * Sends the slot number as int field 1. Since 0 is the default it is never written, and the
 * property stores any int with no range check in this class.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Takes off the medal in slot index 1..3 (request 10/58).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_58")]
    public class Msg_10_58 : IExtensible
    {
        public Msg_10_58() {}
        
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
