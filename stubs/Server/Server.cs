// Servers stand-in (not the real game server, portal or pay service): the lobby on TCP 2060, the room
// on TCP 2065, the portal's sign-in on HTTP 80 and the pay endpoint on HTTP 2068, with one state in
// memory. It uses the client's own message classes and Serializer. Each area (Server.*.cs) adds its
// handlers in a static method whose name starts with "Register".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ProtoBuf;
using game.GMsg;

public static partial class Server
{
	public const int LobbyPort = 2060, RoomPort = 2065, PortalPort = 80, PayPort = 2068;

	/// <summary>Every handler runs under this lock, so the state needs no other.</summary>
	public static readonly object Gate = new object();
	public static readonly List<Session> Sessions = new List<Session>();
	static readonly Dictionary<int, Action<Session, CMsg>> handlers = new Dictionary<int, Action<Session, CMsg>>();
	static readonly Dictionary<string, Func<NameValueCollection, string>> httpHandlers = new Dictionary<string, Func<NameValueCollection, string>>();
	static readonly List<IDisposable> listeners = new List<IDisposable>();
	static Timer ticker;

	/// <summary>Every second, under the lock: the areas' timers (stand-in players, clocks).</summary>
	public static event Action Tick;

	static void On(int evt, Action<Session, CMsg> handler) { handlers[evt] = handler; }
	static void OnHttp(string handler, Func<NameValueCollection, string> answer) { httpHandlers[handler] = answer; }
	public static T Body<T>(CMsg msg) { return Serializer.deserialize<T>(msg.msgbody ?? new byte[0]); }

	static readonly Dictionary<string, Action<string[]>> commands = new Dictionary<string, Action<string[]>>();
	/// <summary>A server console command (stdin of the server program, one a line: name and arguments).</summary>
	static void OnCommand(string name, Action<string[]> run) { commands[name] = run; }

	public static void Main()
	{
		Start();
		Console.WriteLine("servers stand-in: lobby " + LobbyPort + ", room " + RoomPort + ", portal " + PortalPort + ", pay " + PayPort
			+ "; console: " + string.Join(", ", commands.Keys.OrderBy(k => k)));
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
		Thread.Sleep(Timeout.Infinite);
	}

	/// <summary>Runs one console line under the lock.</summary>
	public static void Command(string line)
	{
		string[] words = (line ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		Action<string[]> run;
		lock (Gate)
		{
			if (!commands.TryGetValue(words[0], out run)) { Console.WriteLine("commands: " + string.Join(", ", commands.Keys.OrderBy(k => k))); return; }
			try { run(words.Skip(1).ToArray()); }
			catch (Exception e) { Console.WriteLine(words[0] + ": " + e.Message); }
		}
	}

	public static void Start()
	{
		lock (Gate)
		{
			if (listeners.Count > 0) return;
			if (handlers.Count == 0)
				foreach (MethodInfo m in typeof(Server).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
					if (m.Name.StartsWith("Register") && m.GetParameters().Length == 0) m.Invoke(null, null);
			Listen(LobbyPort, false);
			Listen(RoomPort, true);
			Http(PortalPort, ctx => ctx.Request.QueryString["handler"]);
			Http(PayPort, ctx => ctx.Request.Headers["handler"]);
			ticker = new Timer(_ => { lock (Gate) { if (Tick != null) Tick(); } }, null, 1000, 1000);
		}
	}

	/// <summary>Closes the listeners and every connection, as a server that goes down.</summary>
	public static void Stop()
	{
		lock (Gate)
		{
			ticker?.Dispose();
			foreach (IDisposable l in listeners) l.Dispose();
			listeners.Clear();
			foreach (Session s in Sessions.ToList()) s.Close();
		}
	}

	static void Listen(int port, bool room)
	{
		TcpListener listener = new TcpListener(IPAddress.Any, port);
		listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		listener.Start();
		listeners.Add(Disposer(listener.Stop));
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					Session s = new Session(listener.AcceptTcpClient(), room);
					lock (Gate) Sessions.Add(s);
					new Thread(s.Read) { IsBackground = true }.Start();
				}
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
	}

	static void Http(int port, Func<HttpListenerContext, string> handlerOf)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + port + "/");
		listener.Start();
		listeners.Add(Disposer(listener.Close));
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					HttpListenerContext ctx = listener.GetContext();
					NameValueCollection args = new NameValueCollection(ctx.Request.QueryString);
					if (ctx.Request.HasEntityBody)
						using (StreamReader r = new StreamReader(ctx.Request.InputStream))
							args.Add(System.Web.HttpUtility.ParseQueryString(r.ReadToEnd()));
					string name = handlerOf(ctx) ?? "";
					Func<NameValueCollection, string> answer;
					string text;
					lock (Gate) text = httpHandlers.TryGetValue(name, out answer) ? answer(args) : "";
					Console.WriteLine("http " + port + " " + name + " -> " + text);
					byte[] bytes = Encoding.UTF8.GetBytes(text);
					ctx.Response.ContentType = "text/plain; charset=utf-8";
					ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
					ctx.Response.Close();
				}
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
	}

	internal static void Dispatch(Session s, CMsg msg)
	{
		lock (Gate)
		{
			Action<Session, CMsg> handler;
			if (!handlers.TryGetValue(msg.evt, out handler))
			{
				if (msg.evt != 1005) Console.WriteLine("no handler for " + msg.evt / 100 + "_" + msg.evt % 100);
				return;
			}
			try { handler(s, msg); }
			catch (Exception e) { Console.WriteLine("handler " + msg.evt + " failed: " + e); }
		}
	}

	/// <summary>Runs under the lock when a connection ends (a player who drops off the lobby or a table).</summary>
	public static event Action<Session> OnClosed;
	internal static void Closed(Session s) { lock (Gate) { if (OnClosed != null) OnClosed(s); } }

	/// <summary>The lobby session of a player, or null when offline.</summary>
	public static Session Lobby(long uid) { return Sessions.FirstOrDefault(s => !s.room && s.uid == uid && uid != 0); }
	/// <summary>The room session of a player, or null.</summary>
	public static Session Room(long uid) { return Sessions.FirstOrDefault(s => s.room && s.uid == uid && uid != 0); }

	static IDisposable Disposer(Action a) { return new Closer(a); }
	class Closer : IDisposable { readonly Action a; public Closer(Action a) { this.a = a; } public void Dispose() { try { a(); } catch (Exception) { } } }
}

/// <summary>One client connection: CMsg frames with protobuf-net's Fixed32BigEndian length prefix.</summary>
public class Session
{
	readonly TcpClient client;
	readonly NetworkStream stream;
	public readonly bool room;
	/// <summary>The player's uid once logged in (0 before).</summary>
	public long uid;
	/// <summary>The host name the client reached this server by (for the room server's url).</summary>
	public readonly string host;

	public Session(TcpClient client, bool room)
	{
		this.client = client;
		this.room = room;
		stream = client.GetStream();
		IPAddress local = ((IPEndPoint)client.Client.LocalEndPoint).Address;
		try { host = Dns.GetHostEntry(local).HostName; } catch (Exception) { host = "localhost"; }
	}

	public void Read()
	{
		try
		{
			while (true)
			{
				CMsg msg = ProtoBuf.Serializer.DeserializeWithLengthPrefix<CMsg>(stream, PrefixStyle.Fixed32BigEndian);
				if (msg == null) break;
				Server.Dispatch(this, msg);
			}
		}
		catch (Exception) { }
		Close();
	}

	/// <summary>A reply with a body; a null body is sent as an empty one (the client drops a message without field 2).</summary>
	public void Send(int evt, IExtensible body, string tis = null)
	{
		Write(new CMsg { evt = evt, msgbody = body == null ? new byte[0] : Serializer.serialize(body), tis = tis ?? "" });
	}

	/// <summary>A message with only a text (no body): the client shows it as a tip.</summary>
	public void Tell(int evt, string tis) { Write(new CMsg { evt = evt, tis = tis }); }

	void Write(CMsg msg)
	{
		try
		{
			lock (stream) ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, msg, PrefixStyle.Fixed32BigEndian);
		}
		catch (Exception) { Close(); }
	}

	public void Close()
	{
		lock (Server.Gate)
		{
			if (!Server.Sessions.Remove(this)) return;
		}
		try { client.Close(); } catch (Exception) { }
		Server.Closed(this);
	}
}
