/*
 * Defines a protobuf contract with an integer evt, a byte array msgbody and a string tis under
 * tags 1 to 3. msgbody is carried as opaque length-delimited bytes that this type does not parse.
 * It starts null, and a null array is not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GMsg
{
	[Serializable, ProtoContract(Name="CMsg")]
	public class CMsg : IExtensible
	{
		private int _evt;
		/// <summary>
		/// Stored by reference: the getter returns the same array the setter received. Changing its
		/// contents afterwards therefore changes what is later serialized.
		/// </summary>
		private byte[] _msgbody;
		private string _tis = string.Empty;
		private IExtension extensionObject;

		public CMsg()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="evt", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int evt
		{
			get
			{
				return this._evt;
			}
			set
			{
				this._evt = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="msgbody", DataFormat = DataFormat.Default), DefaultValue(null)]
		public byte[] msgbody
		{
			get
			{
				return this._msgbody;
			}
			set
			{
				this._msgbody = value;
			}
		}

		/// <summary>
		/// Starts as string.Empty to match DefaultValue(""), so a message without tag 3 reads back
		/// an empty tis rather than null.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="tis", DataFormat = DataFormat.Default), DefaultValue("")]
		public string tis
		{
			get
			{
				return this._tis;
			}
			set
			{
				this._tis = value;
			}
		}
	}
}
