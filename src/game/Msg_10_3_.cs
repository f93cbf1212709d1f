/*
 * Carries one optional string tell as protobuf field 1 of a GUser message. It shares the name tell
 * with Msg_10_0_ but sits at number 1 here, not 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_3_")]
        public class Msg_10_3_ : IExtensible
        {
            private string _tell = string.Empty;
            /// <summary>
            /// Empty is the default, so an empty tell yields an empty message.
            /// </summary>
            [DefaultValue("")]
            [ProtoMember(1, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default)]
            public string tell
            {
                get { return _tell; }
                set { _tell = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
