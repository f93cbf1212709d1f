/*
 * Describes one zone entry as a protobuf-net message of nine scalar fields under tags 1 to 9, plus
 * an extension store that carries unknown tags through a round trip. Each field is optional and
 * has a declared default, so a zero int or an empty url is left off the wire and reads back as
 * that same default. A receiver therefore cannot tell a zero that was sent from a field that was
 * absent. The class holds data only.
 */
using System;
using ProtoBuf;

namespace game
{
    /// <summary>
    /// One room server (zone) of the zone list; url is its bare host name, img the number of its
    /// icon_qu sprite, linitDou/limitJiFen the entry limits (0 = none).
    /// </summary>
    [Serializable, ProtoContract(Name=@"MLogicObj")]
    public class MLogicObj : IExtensible
    {
        /// <summary>
        /// protobuf-net needs this public parameterless constructor to create the instance before
        /// it fills the fields during a read.
        /// </summary>
        public MLogicObj() {}
        
        private int _logicId = default(int);
        /// <summary>
        /// Fields are identified on the wire by tag number, not by property name. Renaming a
        /// property keeps compatibility, but changing a tag number breaks it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int logicId
        {
            get { return _logicId; }
            set { _logicId = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so url is not null on a freshly built
        /// object. The matching DefaultValue("") keeps an empty url off the wire.
        /// </summary>
        private string _url = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _online = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }
        private int _img = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"img", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int img
        {
            get { return _img; }
            set { _img = value; }
        }
        private int _isFZhan = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isFZhan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isFZhan
        {
            get { return _isFZhan; }
            set { _isFZhan = value; }
        }
        private int _isJuan = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isJuan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isJuan
        {
            get { return _isJuan; }
            set { _isJuan = value; }
        }
        private int _linitDou = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"linitDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int linitDou
        {
            get { return _linitDou; }
            set { _linitDou = value; }
        }
        /// <summary>
        /// With no value set and a value of 0 written, both limits encode the same way: they are
        /// omitted and decode as 0.
        /// </summary>
        private int _limitJiFen = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"limitJiFen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int limitJiFen
        {
            get { return _limitJiFen; }
            set { _limitJiFen = value; }
        }
        /// <summary>
        /// A lazily created holder for fields whose tags this class does not declare.
        /// GetExtensionObject with createIfMissing false returns the current holder, which may be
        /// null. With true, it allocates one on first use. It is reachable only through an
        /// IExtensible cast.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
