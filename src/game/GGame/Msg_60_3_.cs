using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// The bottom cards go to the player who buries them, with the time to do it (reply 60/3).
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_3_")]
	public class Msg_60_3_ : IExtensible
	{
		private int _time;
		private readonly List<int> _cards = new List<int>();
		private IExtension extensionObject;

		public Msg_60_3_()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=false, Name="time", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int time
		{
			get
			{
				return this._time;
			}
			set
			{
				this._time = value;
			}
		}

		[ProtoMember(2, Name="cards", DataFormat = DataFormat.TwosComplement)]
		public List<int> cards
		{
			get
			{
				return this._cards;
			}
		}
	}
}
