using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using game.GMsg;

/// <summary>
/// The TCP connection of a Game (lobby port 2060 or room port 2065). Each CMsg travels as
/// protobuf-net's 4-byte big-endian length prefix followed by the CMsg bytes, both ways.
/// A background thread connects and then reads; every CMsg read is appended to
/// HandleMessage.listMsg under lock(HandleMessage.listMsg), which HandleMessage.Update drains on
/// the main thread. The Game is only called back on the main thread: ConnectionSucess from the
/// first Send or isConnected after the connection is up, and reConnection from each Send while the
/// connection has failed or is lost (the 15-second heartbeat of Game.Update sends, so a loss is
/// noticed within that time). After close() the socket sends nothing, calls nothing back and its
/// reader ends quietly.
/// </summary>
public class GSocket {

	public string host;
	public int port;

	private Game game;
	/// <summary>
	/// Guards every field below; sends write under it, so frames never interleave.
	/// </summary>
	private readonly object sync = new object();
	private TcpClient client;
	private NetworkStream stream;
	/// <summary>
	/// Messages sent before the connection was up; written in order once it is.
	/// </summary>
	private readonly List<CMsg> pending = new List<CMsg>();
	private bool connected;
	private bool sucessPending;		//连接成功,还没有通知game
	private bool failed;			//连接失败或断开,要重连
	private bool closed;

	public GSocket(Game game, string host, int port){
		this.game = game;
		this.host = host;
		this.port = port;

		Thread thread = new Thread(run);
		thread.IsBackground = true;
		thread.Name = "GSocket " + host + ":" + port;
		thread.Start();
	}

	/// <summary>
	/// True once connected, until the connection fails or is closed.
	/// </summary>
	public bool isConnected{
		get{
			reportSucess();
			lock(sync){
				return connected && !failed && !closed;
			}
		}
	}

	/// <summary>
	/// Main thread only. Queued while connecting; dropped after close(); on a failed or lost
	/// connection the message is dropped and game.reConnection() runs instead (it closes this
	/// socket and logs in again on a new one, at most once per 6 seconds).
	/// </summary>
	public void Send(CMsg msg){
		reportSucess();
		bool lost;
		lock(sync){
			if(closed){
				return;
			}
			lost = failed;
			if(!lost){
				if(!connected){
					pending.Add(msg);
					return;
				}
				try{
					ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, msg, PrefixStyle.Fixed32BigEndian);
				}catch(Exception){
					failed = true;
					lost = true;
				}
			}
		}
		if(lost){
			game.reConnection();
		}
	}

	public void close(){
		TcpClient c;
		lock(sync){
			closed = true;
			connected = false;
			pending.Clear();
			c = client;
			client = null;
			stream = null;
		}
		// Closing the client makes the reader's blocking read throw, which ends it.
		if(c != null){
			c.Close();
		}
	}

	/// <summary>
	/// Calls game.ConnectionSucess once, on the caller's (main) thread, after the reader
	/// connected.
	/// </summary>
	private void reportSucess(){
		bool report;
		lock(sync){
			report = sucessPending && !closed;
			sucessPending = false;
		}
		if(report){
			game.ConnectionSucess();
		}
	}

	/// <summary>
	/// The background thread: connect, write what was queued, then read until the connection
	/// ends. It touches no Unity object.
	/// </summary>
	private void run(){
		TcpClient c = null;
		try{
			c = new TcpClient(host, port);
			c.NoDelay = true;
			// A write that cannot get out in 10 s counts as a lost connection, so Send never
			// hangs the main thread for long.
			c.SendTimeout = 10000;
			NetworkStream s = c.GetStream();
			lock(sync){
				if(closed){
					c.Close();
					return;
				}
				client = c;
				stream = s;
				foreach(CMsg msg in pending){
					ProtoBuf.Serializer.SerializeWithLengthPrefix(s, msg, PrefixStyle.Fixed32BigEndian);
				}
				pending.Clear();
				connected = true;
				sucessPending = true;
			}
			while(true){
				// null only at the end of the stream; a zero-length frame gives an empty CMsg.
				CMsg msg = ProtoBuf.Serializer.DeserializeWithLengthPrefix<CMsg>(s, PrefixStyle.Fixed32BigEndian);
				if(msg == null){
					break;
				}
				lock(HandleMessage.listMsg){
					HandleMessage.listMsg.Add(msg);
				}
			}
		}catch(Exception){
			// Connect failed, the connection broke, or close() closed it.
		}
		lock(sync){
			if(!closed){
				failed = true;
			}
			connected = false;
			sucessPending = false;
			pending.Clear();
		}
		if(c != null){
			c.Close();
		}
	}
}
