/*
 * Defines a protobuf contract pairing two long ids with two strings under tags 1 to 4. The strings
 * start as string.Empty and the longs at 0, matching their DefaultValue attributes. Fields left at
 * those values are omitted on write, and absent fields read back as those values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	[Serializable, ProtoContract(Name="Msg_60_30_")]
	public class Msg_60_30_ : IExtensible
	{
		private long _uid;
		private string _tell = string.Empty;
		/// <summary>
		/// Encoded as a plain varint: a value of 300 takes two bytes, and any negative value takes
		/// ten.
		/// </summary>
		private long _hbid;
		private string _name = string.Empty;
		private IExtension extensionObject;

		public Msg_60_30_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="uid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long uid
		{
			get
			{
				return this._uid;
			}
			set
			{
				this._uid = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="tell", DataFormat = DataFormat.Default), DefaultValue("")]
		public string tell
		{
			get
			{
				return this._tell;
			}
			set
			{
				this._tell = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="hbid", DataFormat = DataFormat.TwosComplement), DefaultValue((long) 0L)]
		public long hbid
		{
			get
			{
				return this._hbid;
			}
			set
			{
				this._hbid = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
	}
}
