/*
 * Pairs an optional int type with a tips string as protobuf fields 1 and 2 of a GUser message.
 * Field 1 has the same layout as in Msg_10_15, and field 2 is added.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_15_")]
        public class Msg_10_15_ : IExtensible
        {
            private int _type = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private string _tips = string.Empty;
            /// <summary>
            /// tips starts as string.Empty. An empty or null value is not written, and a reader
            /// that gets no field 2 keeps the empty string.
            /// </summary>
            [DefaultValue("")]
            [ProtoMember(2, IsRequired = false, Name = @"tips", DataFormat = DataFormat.Default)]
            public string tips
            {
                get { return _tips; }
                set { _tips = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
