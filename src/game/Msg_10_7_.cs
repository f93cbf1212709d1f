/*
 * Carries a repeated int list and an optional int has as protobuf fields 1 and 2 of a GUser
 * message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_7_")]
        public class Msg_10_7_ : IExtensible
        {
            /// <summary>
            /// list is unpacked and get-only. Items are added into this instance on read, and an
            /// empty list writes nothing.
            /// </summary>
            private readonly List<int> _list = new List<int>();
            [ProtoMember(1, Name = @"list", DataFormat = DataFormat.TwosComplement)]
            public List<int> list
            {
                get { return _list; }
            }
            private int _has = default(int);
            /// <summary>
            /// has defaults to 0 and is omitted when it is 0.
            /// </summary>
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"has", DataFormat = DataFormat.TwosComplement)]
            public int has
            {
                get { return _has; }
                set { _has = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
