/*
 * Returns all table skins as a repeated nested message. Each skin is one MPiFuObj written in list
 * order as field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// The table skins (reply 10/87).
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_87_")]
    public class Msg_10_87_ : IExtensible
    {
        public Msg_10_87_() {}
        
        /// <summary>
        /// The list is readonly and created with the object, so it is never null. Deserialization
        /// adds each read skin, and an empty list writes no field.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MPiFuObj> _pifuList = new global::System.Collections.Generic.List<MPiFuObj>();
        [global::ProtoBuf.ProtoMember(1, Name=@"pifuList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MPiFuObj> pifuList
        {
            get { return _pifuList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
