using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GUser
{
    /// <summary>
    /// Couple (qianshou) data (reply 10/85), cached in Role.qianShouData; a reply that is not newer
    /// than the cache only refreshes these fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_10_85_")]
    public class Msg_10_85_ : IExtensible
    {
        public Msg_10_85_() {}
        
        private int _version = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// The player's couple row in the points ranking; null when the player has none.
        /// </summary>
        private MQianShouTopObj _myJiFen;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myJiFen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MQianShouTopObj myJiFen
        {
            get { return _myJiFen; }
            set { _myJiFen = value; }
        }
        /// <summary>
        /// The player's couple row in the likes ranking; null when the player has none.
        /// </summary>
        private MQianShouTopObj _myZan;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"myZan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MQianShouTopObj myZan
        {
            get { return _myZan; }
            set { _myZan = value; }
        }
        /// <summary>
        /// Couple rows of the likes ranking. Has a setter: ReveQianShouData assigns the list.
        /// </summary>
        private global::System.Collections.Generic.List<MQianShouTopObj> _other = new global::System.Collections.Generic.List<MQianShouTopObj>();
        [global::ProtoBuf.ProtoMember(4, Name=@"other", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MQianShouTopObj> other
        {
            get { return _other; }
            set { _other = value; }
        }
        /// <summary>
        /// Couple rows of the points ranking. Has a setter: ReveQianShouData assigns the list.
        /// </summary>
        private global::System.Collections.Generic.List<MQianShouTopObj> _qianshou = new global::System.Collections.Generic.List<MQianShouTopObj>();
        [global::ProtoBuf.ProtoMember(5, Name=@"qianshou", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MQianShouTopObj> qianshou
        {
            get { return _qianshou; }
            set { _qianshou = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
