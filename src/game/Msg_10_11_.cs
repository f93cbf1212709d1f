/*
 * Packs seven optional int fields of a GUser protobuf message, numbered 1 to 7: huanLeDou, gold,
 * lenDoubleNum, labaNum, expJindu, expMax and level. All use varint encoding and default to 0, so
 * protobuf-net writes only nonzero fields, and a reader gets 0 for any field that is missing. The
 * setters store values as given, with no range checks.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_11_")]
        public class Msg_10_11_ : IExtensible
        {
            private int _huanLeDou = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"huanLeDou", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int huanLeDou
            {
                get { return _huanLeDou; }
                set { _huanLeDou = value; }
            }
            private int _gold = default(int);
            /// <summary>
            /// A gold of 0 and a gold that was never sent read back the same, so a receiver cannot
            /// tell the two apart.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int gold
            {
                get { return _gold; }
                set { _gold = value; }
            }
            private int _lenDoubleNum = default(int);
            [ProtoMember(3, IsRequired = false, Name = @"lenDoubleNum", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int lenDoubleNum
            {
                get { return _lenDoubleNum; }
                set { _lenDoubleNum = value; }
            }
            private int _labaNum = default(int);
            [ProtoMember(4, IsRequired = false, Name = @"labaNum", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int labaNum
            {
                get { return _labaNum; }
                set { _labaNum = value; }
            }
            private int _expJindu = default(int);
            /// <summary>
            /// expJindu and expMax are independent numbers here, and nothing keeps expJindu at or
            /// below expMax.
            /// </summary>
            [ProtoMember(5, IsRequired = false, Name = @"expJindu", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int expJindu
            {
                get { return _expJindu; }
                set { _expJindu = value; }
            }
            private int _expMax = default(int);
            [DefaultValue(default(int))]
            [ProtoMember(6, IsRequired = false, Name = @"expMax", DataFormat = DataFormat.TwosComplement)]
            public int expMax
            {
                get { return _expMax; }
                set { _expMax = value; }
            }
            private int _level = default(int);
            /// <summary>
            /// As a TwosComplement varint, level takes 1 byte for 0 to 127, 2 bytes up to 16383,
            /// and 10 bytes for any negative value.
            /// </summary>
            [ProtoMember(7, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Holds unknown fields read from the wire so that they are written back out.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
