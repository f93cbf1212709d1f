/*
 * Holds eight optional numeric fields of a GUser protobuf message, numbered 1 to 8: phone and uid
 * as longs, and rand, version, plamId, isReconn, bYinShen and serverId as ints. Every field
 * defaults to 0 and uses varint encoding, so protobuf-net writes only the nonzero ones. The class
 * does no validation, and values go on the wire exactly as set.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_2")]
        public class Msg_10_2 : IExtensible
        {
            private long _phone = default(long);
            /// <summary>
            /// phone is a long, not a string, so any leading zeros are lost and a value must fit
            /// the long range.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"phone", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long phone
            {
                get { return _phone; }
                set { _phone = value; }
            }
            private long _uid = default(long);
            [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long uid
            {
                get { return _uid; }
                set { _uid = value; }
            }
            private int _rand = default(int);
            [ProtoMember(3, IsRequired = false, Name = @"rand", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int rand
            {
                get { return _rand; }
                set { _rand = value; }
            }
            private int _version = default(int);
            [ProtoMember(4, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int version
            {
                get { return _version; }
                set { _version = value; }
            }
            private int _plamId = default(int);
            [ProtoMember(5, IsRequired = false, Name = @"plamId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int plamId
            {
                get { return _plamId; }
                set { _plamId = value; }
            }
            private int _isReconn = default(int);
            /// <summary>
            /// isReconn is an int rather than a bool. A value of 0 is not sent, while a nonzero
            /// value such as 1 costs two bytes: one tag byte and one value byte.
            /// </summary>
            [ProtoMember(6, IsRequired = false, Name = @"isReconn", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int isReconn
            {
                get { return _isReconn; }
                set { _isReconn = value; }
            }
            private int _bYinShen = default(int);
            /// <summary>
            /// bYinShen is written the same way, with tag byte 56 for field 7 (7 &lt;&lt; 3)
            /// followed by the value as a varint.
            /// </summary>
            [ProtoMember(7, IsRequired = false, Name = @"bYinShen", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int bYinShen
            {
                get { return _bYinShen; }
                set { _bYinShen = value; }
            }
            private int _serverId = default(int);
            [ProtoMember(8, IsRequired = false, Name = @"serverId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int serverId
            {
                get { return _serverId; }
                set { _serverId = value; }
            }
            /// <summary>
            /// Keeps fields whose numbers this class does not map, such as a field 9, so they are
            /// not lost when the message is written again.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
