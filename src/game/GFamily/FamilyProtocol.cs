/*
 * Describes the wire format of family data as protobuf-net contracts. Entry types for members,
 * chats, join requests, events and occupation rows sit inside aggregates: MFamily holds four lists
 * of them, MFamilyZhan holds two lists of MFamilyZhanObj, and MFamilyTopObj holds MTopObj entries.
 * The Msg_30_n classes are the messages; Msg_30_1_ and Msg_30_3_ embed MFamilyTopObj, and
 * Msg_30_3_ also embeds MFamily. The serializer builds each object through its parameterless
 * constructor and then sets properties by tag number. Instances share no state; each keeps only
 * its own buffer of unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game.GFamily
{
	/// <summary>
	/// 家族成员
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamilyObj")]
	public class MFamilyObj : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net calls this constructor and then fills members by tag. Fields absent from
		/// the wire keep their initializers, so numbers read as 0 and strings as empty rather than
		/// null. Each instance is one element of MFamily.familys.
		/// </summary>
		public MFamilyObj() {}
		
		private long _uid;
		/// <summary>
		/// Tag 1, not the property name or the Name string, identifies uid on the wire. Renaming is
		/// harmless, but renumbering breaks decoding of data the other side writes. TwosComplement
		/// is a plain varint, so a negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		/// <summary>
		/// Starting at empty means an absent name reads as empty. With DefaultValue(""),
		/// protobuf-net also skips writing an empty name, so the receiver cannot tell empty from
		/// missing.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _jifen;
		/// <summary>
		/// DefaultValue(0) has the same effect for numbers: a jifen of 0 is not written and decodes
		/// back to 0 from its absence.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jifen
		{
			get { return _jifen; }
			set { _jifen = value; }
		}
		private int _zhiwei;
		/// <summary>
		/// Passed as a bare integer; this class sets no range, so any int round-trips unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="zhiwei", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int zhiwei
		{
			get { return _zhiwei; }
			set { _zhiwei = value; }
		}
		private int _head;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int head
		{
			get { return _head; }
			set { _head = value; }
		}
		private int _sex;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private int _allJF;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="allJF", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int allJF
		{
			get { return _allJF; }
			set { _allJF = value; }
		}
		private int _jfLevel;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="jfLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jfLevel
		{
			get { return _jfLevel; }
			set { _jfLevel = value; }
		}
		/// <summary>
		/// Holds fields whose tag numbers this class does not declare. A message decoded and
		/// re-encoded here therefore keeps data written under a larger schema.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// IExtensible hook for protobuf-net. With createIfMissing false it returns null when
		/// nothing unknown was read; with true it allocates the buffer into extensionObject on
		/// first use.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	//家族占领列表
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamilyZhanObj")]
	public class MFamilyZhanObj : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Element type of both MFamilyZhan lists. Its tags 1 to 3 carry familyId, familyName and
		/// jifen with the same types MFamily uses under those tags, so those three fields decode
		/// the same way under either type.
		/// </summary>
		public MFamilyZhanObj() {}
		
		private int _familyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
		private string _familyName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string familyName
		{
			get { return _familyName; }
			set { _familyName = value; }
		}
		private int _jifen;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jifen
		{
			get { return _jifen; }
			set { _jifen = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	//家族占领对象
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamilyZhan")]
	public class MFamilyZhan : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Container of two MFamilyZhanObj lists plus scalar fields at tags 1 and 4 to 7.
		/// </summary>
		public MFamilyZhan() {}
		
		private int _baoMingDou;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="baoMingDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int baoMingDou
		{
			get { return _baoMingDou; }
			set { _baoMingDou = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net fills it by adding one element
		/// per tag-2 entry. Deserializing into an instance that already holds items appends to
		/// them. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MFamilyZhanObj> _todays = new global::System.Collections.Generic.List<MFamilyZhanObj>();
		[global::ProtoBuf.ProtoMember(2, Name="todays", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MFamilyZhanObj> todays
		{
			get { return _todays; }
		}
		
		/// <summary>
		/// The Name spelling is used as it stands; only tag 3 matters for decoding, and entries
		/// keep their wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MFamilyZhanObj> _tomrrows = new global::System.Collections.Generic.List<MFamilyZhanObj>();
		[global::ProtoBuf.ProtoMember(3, Name="tomrrows", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MFamilyZhanObj> tomrrows
		{
			get { return _tomrrows; }
		}
		
		private int _version;
		/// <summary>
		/// A version of 0 is omitted on write, so a zero version and an absent one look the same to
		/// the receiver.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private int _jiangjin;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="jiangjin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jiangjin
		{
			get { return _jiangjin; }
			set { _jiangjin = value; }
		}
		private int _jiangjin2;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="jiangjin2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jiangjin2
		{
			get { return _jiangjin2; }
			set { _jiangjin2 = value; }
		}
		/// <summary>
		/// Empty tips are not sent, and an absent field leaves the empty initializer in place.
		/// </summary>
		private string _tips = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 家族动态
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamilyDongTaiObj")]
	public class MFamilyDongTaiObj : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Element of MFamily.dongtais: a raw 64-bit time at tag 1 and text at tag 2. This class
		/// fixes no unit for time.
		/// </summary>
		public MFamilyDongTaiObj() {}
		
		private long _time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		private string _tell = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// 家族聊天对象
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamilyChatObj")]
	public class MFamilyChatObj : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Element of MFamily.chats. Tags 1 to 3 match MFamilyAddObj (time, uid, name); tell and
		/// hbuid follow at 4 and 5.
		/// </summary>
		public MFamilyChatObj() {}
		
		private long _time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		private long _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _tell = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="tell", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tell
		{
			get { return _tell; }
			set { _tell = value; }
		}
		private long _hbuid;
		/// <summary>
		/// Like every long here, hbuid is a plain varint, and a zero value is skipped on write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="hbuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long hbuid
		{
			get { return _hbuid; }
			set { _hbuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	//家族申请加入列表对象
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamilyAddObj")]
	public class MFamilyAddObj : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Element of MFamily.adds, with the same first three tags as MFamilyChatObj.
		/// </summary>
		public MFamilyAddObj() {}
		
		private long _time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		private long _uid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long uid
		{
			get { return _uid; }
			set { _uid = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// 家族对象
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamily")]
	public class MFamily : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Sent as Msg_30_3_.family. Scalars use tags 1 to 5 and 10 to 14, and the four lists sit
		/// between them at tags 6 to 9. Each list is filled in wire order.
		/// </summary>
		public MFamily() {}
		
		private int _familyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
		private string _familyName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string familyName
		{
			get { return _familyName; }
			set { _familyName = value; }
		}
		private int _jifen;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="jifen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int jifen
		{
			get { return _jifen; }
			set { _jifen = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private long _buildTime;
		/// <summary>
		/// A 64-bit varint; a value of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="buildTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long buildTime
		{
			get { return _buildTime; }
			set { _buildTime = value; }
		}
		/// <summary>
		/// Member entries. As with the other readonly lists, elements are appended on decode and
		/// nothing is written when the list is empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MFamilyObj> _familys = new global::System.Collections.Generic.List<MFamilyObj>();
		[global::ProtoBuf.ProtoMember(6, Name="familys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MFamilyObj> familys
		{
			get { return _familys; }
		}
		
		/// <summary>
		/// Chat entries at tag 7, filled the same way as familys.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MFamilyChatObj> _chats = new global::System.Collections.Generic.List<MFamilyChatObj>();
		[global::ProtoBuf.ProtoMember(7, Name="chats", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MFamilyChatObj> chats
		{
			get { return _chats; }
		}
		
		/// <summary>
		/// Join-request entries at tag 8.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MFamilyAddObj> _adds = new global::System.Collections.Generic.List<MFamilyAddObj>();
		[global::ProtoBuf.ProtoMember(8, Name="adds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MFamilyAddObj> adds
		{
			get { return _adds; }
		}
		
		/// <summary>
		/// Event entries at tag 9.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MFamilyDongTaiObj> _dongtais = new global::System.Collections.Generic.List<MFamilyDongTaiObj>();
		[global::ProtoBuf.ProtoMember(9, Name="dongtais", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MFamilyDongTaiObj> dongtais
		{
			get { return _dongtais; }
		}
		
		private string _gonggao = "";
		/// <summary>
		/// An empty string is skipped on write, so an absent and an empty value both read as empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="gonggao", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gonggao
		{
			get { return _gonggao; }
			set { _gonggao = value; }
		}
		private int _giveDou;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="giveDou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giveDou
		{
			get { return _giveDou; }
			set { _giveDou = value; }
		}
		private int _dou;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="dou", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dou
		{
			get { return _dou; }
			set { _dou = value; }
		}
		private int _clearMonth;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="clearMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int clearMonth
		{
			get { return _clearMonth; }
			set { _clearMonth = value; }
		}
		private int _autoBM;
		/// <summary>
		/// Carried as a plain int; this class does not restrict it to particular values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="autoBM", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int autoBM
		{
			get { return _autoBM; }
			set { _autoBM = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// [MFamilyTopObj]家族top对象
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MFamilyTopObj")]
	public class MFamilyTopObj : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carried as top in Msg_30_1_ and Msg_30_3_. myTop at tag 1 is a single MTopObj and tops
		/// at tag 2 is a list of the same type.
		/// </summary>
		public MFamilyTopObj() {}
		
		/// <summary>
		/// Starts null and stays null when tag 1 is absent. DefaultValue(null) also keeps a null
		/// from being written, so readers must check it.
		/// </summary>
		private MTopObj _myTop = default(MTopObj);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="myTop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MTopObj myTop
		{
			get { return _myTop; }
			set { _myTop = value; }
		}
		private readonly global::System.Collections.Generic.List<MTopObj> _tops = new global::System.Collections.Generic.List<MTopObj>();
		[global::ProtoBuf.ProtoMember(2, Name="tops", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MTopObj> tops
		{
			get { return _tops; }
		}
		
		private int _version;
		/// <summary>
		/// Zero is skipped on write, like the other integer defaults.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 获取家族信息请求
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_30_1")]
	public class Msg_30_1 : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carries familyId and fTopVersion under tags 1 and 2. Msg_30_3 has this exact layout, so
		/// equal values encode to identical bytes in both; only the type chosen to send them
		/// separates them.
		/// </summary>
		public Msg_30_1() {}
		
		private int _familyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
		private int _fTopVersion;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fTopVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fTopVersion
		{
			get { return _fTopVersion; }
			set { _fTopVersion = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// 获取家族信息返回
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_30_1_")]
	public class Msg_30_1_ : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Flat reply: family scalars at tags 1 to 6, a nested MFamilyTopObj at 7 and
		/// createNeedGold at 8. It does not embed MFamily.
		/// </summary>
		public Msg_30_1_() {}
		
		private int _familyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
		private string _familyName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string familyName
		{
			get { return _familyName; }
			set { _familyName = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private long _builderUid;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="builderUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long builderUid
		{
			get { return _builderUid; }
			set { _builderUid = value; }
		}
		private string _builderName = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="builderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string builderName
		{
			get { return _builderName; }
			set { _builderName = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private MFamilyTopObj _top = default(MFamilyTopObj);
		/// <summary>
		/// Null when tag 7 is absent, as with every nested message here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="top", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MFamilyTopObj top
		{
			get { return _top; }
			set { _top = value; }
		}
		private int _createNeedGold;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="createNeedGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int createNeedGold
		{
			get { return _createNeedGold; }
			set { _createNeedGold = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// 创建家族
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_30_2")]
	public class Msg_30_2 : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single-field message. Because an empty name is skipped, sending one with an empty name
		/// produces a zero-length body.
		/// </summary>
		public Msg_30_2() {}
		
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// 创建家族rep
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_30_2_")]
	public class Msg_30_2_ : global::ProtoBuf.IExtensible
	{
		public Msg_30_2_() {}
		
		private int _state;
		/// <summary>
		/// A state of 0 is omitted, so a reply of 0 is an empty body that decodes back to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// 获取我的家族信息请求
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_30_3")]
	public class Msg_30_3 : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same tags and types as Msg_30_1.
		/// </summary>
		public Msg_30_3() {}
		
		private int _familyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
		private int _fTopVersion;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="fTopVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fTopVersion
		{
			get { return _fTopVersion; }
			set { _fTopVersion = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
	
	/// <summary>
	/// 获取我的家族信息返回
	/// 
	/// onlines 在线的成员
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_30_3_")]
	public class Msg_30_3_ : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Combines a full MFamily at tag 1, an MFamilyTopObj at tag 2, onlines as repeated longs
		/// at tag 3 and fuLiLenTime at tag 4. Either nested object can be null after decoding if
		/// its tag was absent.
		/// </summary>
		public Msg_30_3_() {}
		
		private MFamily _family = default(MFamily);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="family", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MFamily family
		{
			get { return _family; }
			set { _family = value; }
		}
		private MFamilyTopObj _top = default(MFamilyTopObj);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="top", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MFamilyTopObj top
		{
			get { return _top; }
			set { _top = value; }
		}
		/// <summary>
		/// Repeated longs without IsPacked are written as one tag and varint pair per element. For
		/// example, three values give three separate tag-3 entries, which are read back in that
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _onlines = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(3, Name="onlines", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> onlines
		{
			get { return _onlines; }
		}
		
		private int _fuLiLenTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="fuLiLenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fuLiLenTime
		{
			get { return _fuLiLenTime; }
			set { _fuLiLenTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 申请我的家族
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_30_4")]
	public class Msg_30_4 : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Single familyId at tag 1. Because 0 is the default and is skipped, a familyId of 0
		/// encodes to an empty message.
		/// </summary>
		public Msg_30_4() {}
		
		private int _familyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="familyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
