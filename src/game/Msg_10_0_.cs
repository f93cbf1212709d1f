/*
 * Holds one GUser protobuf message with an int state and the strings tell and url. protobuf-net
 * maps them through the ProtoMember numbers 1 to 3, so those numbers, not the property names, must
 * match the peer.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_0_")]
        public class Msg_10_0_ : IExtensible
        {
            private int _state = default(int);
            /// <summary>
            /// DefaultValue equals the initial 0, so a state of 0 is not written, and a reader that
            /// sees no field 1 keeps 0.
            /// </summary>
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }
            private string _tell = string.Empty;
            [DefaultValue("")]
            [ProtoMember(2, IsRequired = false, Name = @"tell", DataFormat = DataFormat.Default)]
            public string tell
            {
                get { return _tell; }
                set { _tell = value; }
            }
            private string _url = string.Empty;
            [DefaultValue("")]
            [ProtoMember(3, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
            public string url
            {
                get { return _url; }
                set { _url = value; }
            }
            /// <summary>
            /// Keeps fields with unmapped numbers across a read and a later rewrite.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
