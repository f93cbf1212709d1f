/*
 * Has the same shape as Msg_30_1_, a single required Task in field 1 of a GTask message, under its
 * own contract name.
 */
using System;
using ProtoBuf;

namespace game
{
    #region GTask
    namespace GTask
    {
        [Serializable, ProtoContract(Name = @"Msg_30_2_")]
        public class Msg_30_2_ : IExtensible
        {
            /// <summary>
            /// The field is required, so no DefaultValue applies and it is not skipped as a
            /// default.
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
