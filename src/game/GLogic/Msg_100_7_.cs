/*
 * Defines a protobuf contract with an integer state under tag 1 and a string tell under tag 2.
 * Both begin at their declared defaults, 0 and string.Empty. An untouched instance therefore
 * writes no fields, and a message missing either field reads back those values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GLogic
{
	[Serializable, ProtoContract(Name="Msg_100_7_")]
	public class Msg_100_7_ : IExtensible
	{
		private int _state;
		private string _tell = string.Empty;
		private IExtension extensionObject;

		public Msg_100_7_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="state", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int state
		{
			get
			{
				return this._state;
			}
			set
			{
				this._state = value;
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
	}
}
