/*
 * Wraps a single optional long uid as protobuf field 1 of a GUser message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_13")]
        public class Msg_10_13 : IExtensible
        {
            private long _uid = default(long);
            /// <summary>
            /// A uid of 0 is the default and is not written, so with uid 0 the message serializes
            /// to nothing apart from any extension fields.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long uid
            {
                get { return _uid; }
                set { _uid = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
