/*
 * Wraps one optional long particleColor as protobuf field 1 of a GUser message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_14_")]
        public class Msg_10_14_ : IExtensible
        {
            private long _particleColor = default(long);
            /// <summary>
            /// The value is stored as a varint of a signed 64-bit number. A value of 0 is skipped
            /// on write, and a negative one takes ten bytes.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"particleColor", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long particleColor
            {
                get { return _particleColor; }
                set { _particleColor = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
