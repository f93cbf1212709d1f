/*
 * Holds five optional integer fields as a protobuf contract, and Msg_60_20_ nests it as its field
 * 5. Each property only reads or writes its backing field. protobuf-net matches the properties by
 * tag number. Unknown tags read from the wire are kept in the extension object, so serializing the
 * same instance again writes them back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	[Serializable, ProtoContract(Name="MNextGameInfo")]
	public class MNextGameInfo : IExtensible
	{
		private long _zhuangUid;
		private int _site1Zhu;
		private int _site2Zhu;
		private int _curZhu;
		private int _qiyueGold;
		/// <summary>
		/// Stores unrecognized fields for IExtensible. Extensible.GetExtensionObject creates it
		/// lazily when createIfMissing is true and otherwise may leave it null.
		/// </summary>
		private IExtension extensionObject;

		public MNextGameInfo()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// IsRequired is false and the default is 0, so a zero value is not written and a receiver
		/// cannot tell 0 from an absent field.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="zhuangUid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long zhuangUid
		{
			get
			{
				return this._zhuangUid;
			}
			set
			{
				this._zhuangUid = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="site1Zhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int site1Zhu
		{
			get
			{
				return this._site1Zhu;
			}
			set
			{
				this._site1Zhu = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="site2Zhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int site2Zhu
		{
			get
			{
				return this._site2Zhu;
			}
			set
			{
				this._site2Zhu = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="curZhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int curZhu
		{
			get
			{
				return this._curZhu;
			}
			set
			{
				this._curZhu = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="qiyueGold", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int qiyueGold
		{
			get
			{
				return this._qiyueGold;
			}
			set
			{
				this._qiyueGold = value;
			}
		}
	}
}
