// Servers stand-in: the state that every area shares (see Server.cs).
using System.Collections.Generic;
using game;

public static partial class Server
{
	/// <summary>Roles by uid: every player the lobby knows, as 10_2 sends them.</summary>
	public static readonly Dictionary<long, MRoleObj> Roles = new Dictionary<long, MRoleObj>();
}
