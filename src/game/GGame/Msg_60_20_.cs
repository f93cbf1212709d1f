/*
 * Defines a protobuf contract carrying two repeated fields, two integers and a nested
 * MNextGameInfo. The lists are created with the instance and filled by appending. The nested
 * object stays null unless field 5 is present in the data or a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
  
	[Serializable, ProtoContract(Name="Msg_60_20_")]
	public class Msg_60_20_ : IExtensible
	{
		private readonly List<int> _diCards = new List<int>();
		/// <summary>
		/// Elements use DataFormat.Default, so each entry is written under tag 2 as a
		/// length-delimited nested message.
		/// </summary>
		private readonly List<MPlayResultObj> _results = new List<MPlayResultObj>();
		private int _fangBei;
		private int _score;
		private MNextGameInfo _next;
		private IExtension extensionObject;

		public Msg_60_20_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, Name="diCards", DataFormat = DataFormat.TwosComplement)]
		public List<int> diCards
		{
			get
			{
				return this._diCards;
			}
		}

		[ProtoMember(2, Name="results", DataFormat = DataFormat.Default)]
		public List<MPlayResultObj> results
		{
			get
			{
				return this._results;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="fangBei", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int fangBei
		{
			get
			{
				return this._fangBei;
			}
			set
			{
				this._fangBei = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="score", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int score
		{
			get
			{
				return this._score;
			}
			set
			{
				this._score = value;
			}
		}

		/// <summary>
		/// DefaultValue(null) matches the field's initial state, and a null next is not written at
		/// all.
		/// </summary>
		[ProtoMember(5, IsRequired=false, Name="next", DataFormat = DataFormat.Default), DefaultValue(null)]
		public MNextGameInfo next
		{
			get
			{
				return this._next;
			}
			set
			{
				this._next = value;
			}
		}
	}
}
