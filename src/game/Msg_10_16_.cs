/*
 * Carries a serverName string, a repeated list of MLogicObj and an int serverId as protobuf fields
 * 1, 2 and 3 of a GUser message.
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
        [Serializable, ProtoContract(Name = @"Msg_10_16_")]
        public class Msg_10_16_ : IExtensible
        {
            private string _serverName = string.Empty;
            [DefaultValue("")]
            [ProtoMember(1, IsRequired = false, Name = @"serverName", DataFormat = DataFormat.Default)]
            public string serverName
            {
                get { return _serverName; }
                set { _serverName = value; }
            }
            /// <summary>
            /// The list is readonly and has only a getter, so protobuf-net adds each decoded item
            /// into this instance rather than replacing it. Callers fill it with Add, and an empty
            /// list writes nothing for field 2.
            /// </summary>
            private readonly List<MLogicObj> _logicList = new List<MLogicObj>();
            [ProtoMember(2, Name = @"logicList", DataFormat = DataFormat.Default)]
            public List<MLogicObj> logicList
            {
                get { return _logicList; }
            }

            private int _serverId = default(int);
            /// <summary>
            /// A serverId of 0 is the default and is skipped on write.
            /// </summary>
            [ProtoMember(3, IsRequired = false, Name = @"serverId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int serverId
            {
                get { return _serverId; }
                set { _serverId = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
