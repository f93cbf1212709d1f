/*
 * Wraps a single optional long id as protobuf field 1 of a GUser message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_17")]
        public class Msg_10_17 : IExtensible
        {
            private long _id = default(long);
            /// <summary>
            /// The id is encoded as a varint. An id of 0 is the default, so it is left out and
            /// reads back as 0.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
