/*
 * Holds the single trump value as protobuf field 1, which protobuf-net reads and writes through
 * the zhu property.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game.GGame
{
	/// <summary>
	/// Declares trump (request 60/2): zhu 1..4 a suit, 5/6 small/big joker.
	/// </summary>
	[Serializable, ProtoContract(Name="Msg_60_2")]
	public class Msg_60_2 : IExtensible
	{
		private int _zhu;
		private IExtension extensionObject;

		public Msg_60_2()
		{
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// A zhu of 0 equals the DefaultValue and is left out of the encoded bytes, so an explicit
		/// 0 and an absent field decode the same way.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="zhu", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
		public int zhu
		{
			get
			{
				return this._zhu;
			}
			set
			{
				this._zhu = value;
			}
		}
	}
}
