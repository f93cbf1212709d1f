/*
 * Sends a platform id with a rating action as a single int field. The caller sets plamId and
 * serializes the object.
 */
using System;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Rates the app on platform plamId (request 10/73).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_73")]
    public class Msg_10_73 : IExtensible
    {
        public Msg_10_73() {}
        
        private int _plamId = default(int);
        /// <summary>
        /// TwosComplement writes plamId as a plain varint, so a negative id would take ten bytes.
        /// An id of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"plamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int plamId
        {
            get { return _plamId; }
            set { _plamId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
