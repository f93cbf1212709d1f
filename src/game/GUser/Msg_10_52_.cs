/*
 * Receives one repeated int field, onlines, at tag 1, which protobuf-net appends into the list
 * built with the object. An empty list means no counts were sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Online counts of the zones, index-matched to the zone list (reply 10/52).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_52_")]
    public class Msg_10_52_ : IExtensible
    {
        public Msg_10_52_() {}
        
        /// <summary>
        /// The field is not packed, so each count arrives with its own tag. The values stay in wire
        /// order, and the index matching relies on that order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _onlines = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"onlines", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> onlines
        {
            get { return _onlines; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
