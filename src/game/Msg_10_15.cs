/*
 * Carries only an optional int type, as protobuf field 1 of a GUser message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_15")]
        public class Msg_10_15 : IExtensible
        {
            private int _type = default(int);
            /// <summary>
            /// A type of 0 is the default and is not sent, so receivers see 0 both when it was set
            /// to 0 and when it was never set.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
