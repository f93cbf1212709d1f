/*
 * Carries two optional ints, num and lTimes, as protobuf fields 1 and 2 of a GUser message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_8_")]
        public class Msg_10_8_ : IExtensible
        {
            private int _num = default(int);
            /// <summary>
            /// Both fields default to 0 and are dropped when 0. For example, num = 0 with lTimes =
            /// 2 serializes to just two bytes: tag 16, then the value 2.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int num
            {
                get { return _num; }
                set { _num = value; }
            }
            private int _lTimes = default(int);
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"lTimes", DataFormat = DataFormat.TwosComplement)]
            public int lTimes
            {
                get { return _lTimes; }
                set { _lTimes = value; }
            }
            /// <summary>
            /// Extension store for unmapped fields.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
