/*
 * Carries an optional integer state under tag 1 and an optional string name under tag 2.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_41_")]
    public class Msg_10_41_ : IExtensible
    {
        public Msg_10_41_() {}
        
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _name = string.Empty;
        /// <summary>
        /// Tag byte 0x12 marks a length-delimited field, so a name of three ASCII letters is
        /// written as 0x12 0x03 followed by the three bytes; an empty name is not written and
        /// decodes as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
