/*
 * Holds one optional string, name, under tag 1 as a length-prefixed UTF-8 value; it starts empty,
 * an empty value matches the DefaultValue and is skipped, and an absent field reads back as empty
 * rather than null.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    [Serializable, ProtoContract(Name=@"Msg_10_41")]
    public class Msg_10_41 : IExtensible
    {
        public Msg_10_41() {}
        
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
