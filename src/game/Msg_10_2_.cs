/*
 * Models a larger GUser protobuf message that combines an MRoleObj role, lists of MFriendObj and
 * MLogicObj, several int and long fields and a serverName string. Scalars default to 0 or empty
 * and are written only when they differ from that, while role defaults to null and is written only
 * when set. Field numbers run 1, 2 and then 4 to 15. Number 3 is not mapped, so a field 3 in
 * incoming data lands in the extension store. The two lists are get-only and receive decoded items
 * in place.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace game
{
    #region GUser
    namespace GUser
    {
        [Serializable, ProtoContract(Name = @"Msg_10_2_")]
        public class Msg_10_2_ : IExtensible
        {
            /// <summary>
            /// role is a nested message. When it is null it is skipped, and when present
            /// protobuf-net writes it as a length-prefixed submessage under field 1.
            /// </summary>
            private MRoleObj _role = null;
            [DefaultValue(null)]
            [ProtoMember(1, IsRequired = false, Name = @"role", DataFormat = DataFormat.Default)]
            public MRoleObj role
            {
                get { return _role; }
                set { _role = value; }
            }
            /// <summary>
            /// friends is a repeated field 2: each MFriendObj is written as its own field-2 entry.
            /// Two friends produce two entries, and an empty list produces none.
            /// </summary>
            private readonly List<MFriendObj> _friends = new List<MFriendObj>();
            [ProtoMember(2, Name = @"friends", DataFormat = DataFormat.Default)]
            public List<MFriendObj> friends
            {
                get { return _friends; }
            }

            private int _noSeeChatNum = default(int);
            [DefaultValue(default(int))]
            [ProtoMember(4, IsRequired = false, Name = @"noSeeChatNum", DataFormat = DataFormat.TwosComplement)]
            public int noSeeChatNum
            {
                get { return _noSeeChatNum; }
                set { _noSeeChatNum = value; }
            }
            /// <summary>
            /// This list follows the same get-only pattern as friends. Deserializing into an
            /// existing instance appends to whatever the list already holds.
            /// </summary>
            private readonly List<MLogicObj> _logicList = new List<MLogicObj>();
            [ProtoMember(5, Name = @"logicList", DataFormat = DataFormat.Default)]
            public List<MLogicObj> logicList
            {
                get { return _logicList; }
            }

            private int _openIosVip = default(int);
            [DefaultValue(default(int))]
            [ProtoMember(6, IsRequired = false, Name = @"openIosVip", DataFormat = DataFormat.TwosComplement)]
            public int openIosVip
            {
                get { return _openIosVip; }
                set { _openIosVip = value; }
            }
            private long _particleColor = default(long);
            /// <summary>
            /// particleColor is a long, unlike the int fields around it, so it can hold any 64-bit
            /// value. A value of 0 is skipped on write.
            /// </summary>
            [ProtoMember(7, IsRequired = false, Name = @"particleColor", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long particleColor
            {
                get { return _particleColor; }
                set { _particleColor = value; }
            }
            private int _reconnId = default(int);
            [ProtoMember(8, IsRequired = false, Name = @"reconnId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int reconnId
            {
                get { return _reconnId; }
                set { _reconnId = value; }
            }
            private int _curVersion = default(int);
            [ProtoMember(9, IsRequired = false, Name = @"curVersion", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int curVersion
            {
                get { return _curVersion; }
                set { _curVersion = value; }
            }
            private string _serverName = string.Empty;
            /// <summary>
            /// serverName uses the same empty-string default as the other strings here, so an empty
            /// name is not sent.
            /// </summary>
            [DefaultValue("")]
            [ProtoMember(10, IsRequired = false, Name = @"serverName", DataFormat = DataFormat.Default)]
            public string serverName
            {
                get { return _serverName; }
                set { _serverName = value; }
            }
            private int _expJinDu = default(int);
            /// <summary>
            /// expJinDu and expNeed are independent ints. Nothing here relates one to the other or
            /// to roleLevel.
            /// </summary>
            [ProtoMember(11, IsRequired = false, Name = @"expJinDu", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int expJinDu
            {
                get { return _expJinDu; }
                set { _expJinDu = value; }
            }
            private int _expNeed = default(int);
            [ProtoMember(12, IsRequired = false, Name = @"expNeed", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int expNeed
            {
                get { return _expNeed; }
                set { _expNeed = value; }
            }
            private int _roleLevel = default(int);
            [ProtoMember(13, IsRequired = false, Name = @"roleLevel", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int roleLevel
            {
                get { return _roleLevel; }
                set { _roleLevel = value; }
            }

            private int _huodongNum = default(int);
            [DefaultValue(default(int))]
            [ProtoMember(14, IsRequired = false, Name = @"huodongNum", DataFormat = DataFormat.TwosComplement)]
            public int huodongNum
            {
                get { return _huodongNum; }
                set { _huodongNum = value; }
            }

            private int _bXiaoHuaTips = default(int);
            /// <summary>
            /// Field 15 is the last number whose tag fits in one byte, since 15 &lt;&lt; 3 = 120 is
            /// under 128. A field 16 or higher would need a two-byte tag.
            /// </summary>
            [DefaultValue(default(int))]
            [ProtoMember(15, IsRequired = false, Name = @"bXiaoHuaTips", DataFormat = DataFormat.TwosComplement)]
            public int bXiaoHuaTips
            {
                get { return _bXiaoHuaTips; }
                set { _bXiaoHuaTips = value; }
            }

            /// <summary>
            /// This store is built lazily for unmapped fields, including any field 3.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    #endregion
}
