/*
 * Carries one required int taskId as protobuf field 1 of a GTask message.
 */
using System;
using ProtoBuf;

namespace game
{
    #region GTask
    namespace GTask
    {
        [Serializable, ProtoContract(Name = @"Msg_30_3")]
        public class Msg_30_3 : IExtensible
        {
            private int _taskId;
            /// <summary>
            /// Because it is required, taskId is written even when 0. A taskId of 0 still costs two
            /// bytes: tag 8, then the value 0.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"taskId", DataFormat = DataFormat.TwosComplement)]
            public int taskId
            {
                get { return _taskId; }
                set { _taskId = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
