/*
 * Pairs a required int state with an optional Task as protobuf fields 1 and 2 of a GTask message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace game
{
    #region GTask
    namespace GTask
    {
        [Serializable, ProtoContract(Name = @"Msg_30_3_")]
        public class Msg_30_3_ : IExtensible
        {
            private int _state;
            /// <summary>
            /// state is required, so it is written even when it is 0.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }
            private Task _task = null;
            /// <summary>
            /// task defaults to null and is skipped when null, so a message can carry a state
            /// without a task.
            /// </summary>
            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name = @"task", DataFormat = DataFormat.Default)]
            public Task task
            {
                get { return _task; }
                set { _task = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
