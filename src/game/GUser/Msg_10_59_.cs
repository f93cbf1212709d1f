/*
 * Receives three int fields, cj1 to cj3 at tags 1 to 3, one per slot. A slot whose value is 0 is
 * not written, so a reader gets 0 for it either way.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The worn medal ids of the three slots (reply 10/59).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_59_")]
    public class Msg_10_59_ : IExtensible
    {
        public Msg_10_59_() {}
        
        /// <summary>
        /// cj1, cj2 and cj3 are separate fields rather than a repeated list, so a slot left at 0
        /// keeps its position instead of shifting the others.
        /// </summary>
        private int _cj1 = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cj1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cj1
        {
            get { return _cj1; }
            set { _cj1 = value; }
        }
        private int _cj2 = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cj2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cj2
        {
            get { return _cj2; }
            set { _cj2 = value; }
        }
        private int _cj3 = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cj3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cj3
        {
            get { return _cj3; }
            set { _cj3 = value; }
        }
        /// <summary>
        /// Keeps any fields beyond tag 3 that this class does not declare, so re-encoding the
        /// object writes them back.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
