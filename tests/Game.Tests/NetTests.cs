/*
 * Each test gets a new server and a fresh NetMgr.Init. Dispose closes the client connection before
 * stopping the server. Register sends a guest login and waits for its reply. It then checks that
 * the callback got the same number Send returned, a success flag and a Login_response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GameProto;
using Google.Protobuf;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

// NetMgr against the game server stand-in on a free loopback port, joined to the reply parser
// as GameMgr.Awake joins them (Online.Connect).
public class NetTests : IDisposable
{
	private readonly GameServer server = new GameServer(0);

	public NetTests()
	{
		NetMgr.Init();
	}

	public void Dispose()
	{
		NetMgr.CloseConnect("test over");
		server.Stop();
	}

	private static void Register(string account)
	{
		IMessage reply = null;
		int answered = 0;
		bool succeed = false;
		// Send returns a number for the request, and the callback's first argument must match it,
		// which ties the reply to this request.
		int number = NetMgr.Send(NetAPIDef.eCTS_LOGIN_GUEST_REGISTER, new Login_event { Account = account }, (id, r, ok) => { answered = id; reply = r; succeed = ok; });
		Online.Pump(() => reply != null);
		Assert.Equal(number, answered);
		Assert.True(succeed);
		Assert.IsType<Login_response>(reply);
	}

	[Fact]
	public void ServerClosingRaisesOnDisconnected()
	{
		Online.Connect(server);
		bool dropped = false;
		Action onDrop = () => dropped = true;
		NetMgr.OnDisconnected += onDrop;
		try
		{
			// Stopping the server under a live connection must raise OnDisconnected and leave the
			// socket Closed.
			server.Stop();
			Online.Pump(() => dropped);
			Assert.Equal(SocketState.Closed, NetMgr.GetClientState());
		}
		finally
		{
			NetMgr.OnDisconnected -= onDrop;
		}
	}

	[Fact]
	public void CacheSendWaitsForTheLoginThenGoesOutInOrder()
	{
		Online.Connect(server);
		List<int> replies = new List<int>();
		Func<MsgData, IMessage> parse = NetMgr.OnReceiveData;
		// The parser is wrapped so that each reply's cmd is recorded before the original runs; the
		// original is put back in finally.
		NetMgr.OnReceiveData = m => { replies.Add(m.cmd); return parse(m); };
		try
		{
			// Both cached sends happen before any login, while shouldLoadDataFromLocal is true.
			// Their replies must come after the register reply and before those of the later
			// sends.
			NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_SIGN, new Update_sign_event { Id = 1 });
			NetMgr.CacheSend((int)C2S_EVENT_DATA.ModifyBaseInfoEvent, new Modify_base_info_event { Name = "a" });
			Assert.True(NetMgr.shouldLoadDataFromLocal);
			Register("orderly");
			NetMgr.SendString(NetAPIDef.eCTS_GAMESER_SAVE_TUTORIAL, "{}");
			bool done = false;
			NetMgr.Send(NetAPIDef.eCTS_GAMESER_RESET_PLUNDER_SHOW, null, (id, r, ok) => done = true);
			Online.Pump(() => done);
			Camp.NewCache(70701);
			Assert.False(NetMgr.shouldLoadDataFromLocal);
			// The expected order is: register, then the two cached requests in the order they were
			// sent, then the tutorial save and the plunder reset.
			Assert.Equal(new[] { NetAPIDef.eSTC_LOGIN_GUEST_REGISTER, NetAPIDef.eSTC_GAMESER_UPDATE_SIGN, NetAPIDef.eSTC_GAMESER_MODIFY_BASE_INFO,
				NetAPIDef.eSTC_GAMESER_SAVE_TUTORIAL, NetAPIDef.eSTC_GAMESER_RESET_PLUNDER_SHOW }, replies);
		}
		finally
		{
			NetMgr.OnReceiveData = parse;
			LocalCache.CloseDBConnection();
		}
	}

	[Fact]
	public void ASavedGameInTheUsersLocalCacheLoadsFromThere()
	{
		Camp.NewCache(70702);
		try
		{
			Assert.False(NetMgr.shouldLoadDataFromLocal);
			// The row the last quit's save left.
			using (var db = new SqliteConnection("Data Source=" + Path.Combine(Application.persistentDataPath, "70702.db")))
			{
				db.Open();
				using (var insert = new SqliteCommand("INSERT INTO user_data DEFAULT VALUES", db))
					insert.ExecuteNonQuery();
			}
			Assert.True(NetMgr.shouldLoadDataFromLocal);
		}
		finally
		{
			// The database connection is closed even when an assertion fails.
			LocalCache.CloseDBConnection();
		}
	}
}
