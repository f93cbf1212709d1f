/*
 * Defines a protobuf contract with an integer familyId under tag 1 and a string name under tag 2.
 * The defaults, 0 and string.Empty, match the initial field values. Only non-default values reach
 * the wire, and absent ones read back as those defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_11_")]
	public class Msg_100_11_ : IExtensible
	{
		private int _familyId;
		private string _name = string.Empty;
		private IExtension extensionObject;

		public Msg_100_11_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="familyId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int familyId
		{
			get
			{
				return this._familyId;
			}
			set
			{
				this._familyId = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="name", DataFormat = DataFormat.Default), DefaultValue("")]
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
