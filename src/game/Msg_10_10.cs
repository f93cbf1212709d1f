/*
 * Carries two optional ints, setWorldChat and type, as GUser protobuf fields 1 and 2. A value of 0
 * in either is the default and is left off the wire.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_10")]
        public class Msg_10_10 : IExtensible
        {
            private int _setWorldChat = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"setWorldChat", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int setWorldChat
            {
                get { return _setWorldChat; }
                set { _setWorldChat = value; }
            }
            private int _type = default(int);
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// This extension store lets unknown fields survive deserialising and serialising
            /// again. It is created only when GetExtensionObject is called with createIfMissing
            /// true.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
