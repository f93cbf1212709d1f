/*
 * Defines a protobuf contract with an integer logicId under tag 1 and a string url under tag 2.
 * Both start at their declared defaults, 0 and string.Empty, so a fresh instance serializes to an
 * empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_0")]
	public class Msg_100_0 : IExtensible
	{
		private int _logicId;
		private string _url = string.Empty;
		private IExtension extensionObject;

		public Msg_100_0()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="logicId", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int logicId
		{
			get
			{
				return this._logicId;
			}
			set
			{
				this._logicId = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="url", DataFormat = DataFormat.Default), DefaultValue("")]
		public string url
		{
			get
			{
				return this._url;
			}
			set
			{
				this._url = value;
			}
		}
	}
}
