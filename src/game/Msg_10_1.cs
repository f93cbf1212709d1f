/*
 * Describes a GUser protobuf message of five optional fields, numbered 1 to 5 for protobuf-net:
 * the strings mail, pw and name, and the ints sex and plamId.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_1")]
        public class Msg_10_1 : IExtensible
        {
            private string _mail = string.Empty;
            /// <summary>
            /// Strings start as string.Empty and carry DefaultValue(""), so an empty mail is
            /// skipped when writing and reads back as empty rather than null.
            /// </summary>
            [DefaultValue("")]
            [ProtoMember(1, IsRequired = false, Name = @"mail", DataFormat = DataFormat.Default)]
            public string mail
            {
                get { return _mail; }
                set { _mail = value; }
            }
            private string _pw = string.Empty;
            [DefaultValue("")]
            [ProtoMember(2, IsRequired = false, Name = @"pw", DataFormat = DataFormat.Default)]
            public string pw
            {
                get { return _pw; }
                set { _pw = value; }
            }
            private int _sex = default(int);
            /// <summary>
            /// TwosComplement writes sex as a plain varint: a small positive value takes one byte
            /// on the wire, while a negative one takes ten.
            /// </summary>
            [ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int sex
            {
                get { return _sex; }
                set { _sex = value; }
            }
            private string _name = string.Empty;
            [DefaultValue("")]
            [ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _plamId = default(int);
            [DefaultValue(default(int))]
            [ProtoMember(5, IsRequired = false, Name = @"plamId", DataFormat = DataFormat.TwosComplement)]
            public int plamId
            {
                get { return _plamId; }
                set { _plamId = value; }
            }
            /// <summary>
            /// This store is created lazily for fields the class has no member for, and
            /// GetExtensionObject hands it out when protobuf-net asks for it.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
