/*
 * Wraps one Task as protobuf field 1 of a GTask message. Unlike the fields of the GUser messages,
 * this field is marked required.
 */
using System;
using ProtoBuf;

namespace game
{
    #region GTask
    namespace GTask
    {
        [Serializable, ProtoContract(Name = @"Msg_30_1_")]
        public class Msg_30_1_ : IExtensible
        {
            /// <summary>
            /// IsRequired = true with no DefaultValue turns off default-based skipping for task.
            /// </summary>
            private Task _task;
            [ProtoMember(1, IsRequired = true, Name = @"task", DataFormat = DataFormat.Default)]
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
