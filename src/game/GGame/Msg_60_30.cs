/*
 * Defines a protobuf contract with one optional string, tell, under tag 1. The backing field
 * starts as string.Empty to match DefaultValue(""). As a result an empty string is not written,
 * and an absent field reads back as empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	[Serializable, ProtoContract(Name="Msg_60_30")]
	public class Msg_60_30 : IExtensible
	{
		private string _tell = string.Empty;
		private IExtension extensionObject;

		public Msg_60_30()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="tell", DataFormat = DataFormat.Default), DefaultValue("")]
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
	}
}
