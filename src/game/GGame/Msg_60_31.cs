/*
 * Defines a protobuf contract with one optional string, tips, under tag 1. Its backing field
 * starts as string.Empty to match DefaultValue(""), so an empty value is skipped on write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	[Serializable, ProtoContract(Name="Msg_60_31")]
	public class Msg_60_31 : IExtensible
	{
		private string _tips = string.Empty;
		private IExtension extensionObject;

		public Msg_60_31()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="tips", DataFormat = DataFormat.Default), DefaultValue("")]
		public string tips
		{
			get
			{
				return this._tips;
			}
			set
			{
				this._tips = value;
			}
		}
	}
}
