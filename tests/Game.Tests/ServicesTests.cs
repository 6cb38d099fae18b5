/*
 * Exercises services that work through the frame loop: the AP refill countdown, the language
 * choice kept in PlayerPrefs, and a newer data table downloaded from an asset server and then
 * loaded by ResMgr. The constructor resets EngineLoop and binds the tables before every test,
 * since xUnit makes a new instance for each one.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GameProto;
using UnityEngine;
using Xunit;

public class ServicesTests
{
	public ServicesTests()
	{
		EngineLoop.Reset();
		TableDataEventMgr.BindAllEvent();
	}

	[Fact]
	public void ApRefillCountdownEndsOnTheFrameLoopAndAddsAPoint()
	{
		int now = TimerMgr.GetSeconds();
		// AP is 10 and the next point is due three seconds after now on TimerMgr's clock. After
		// 1.9 seconds of frames it is still 10; a further 1.2 seconds (3.1 in all) passes the due
		// time and adds one.
		PlayerModel.LoadGameDataFromServer(1000, 1000, new Player_data(), new Essential_data { Level = 1 }, new AP_data { Ap = 10, NextApTime = (ulong)(now + 3) }, 0);
		Assert.Equal(10, PlayerModel.Data.CurrentAP);
		EngineLoop.Run(1.9f);
		Assert.Equal(10, PlayerModel.Data.CurrentAP);
		EngineLoop.Run(1.2f);
		Assert.Equal(11, PlayerModel.Data.CurrentAP);
	}

	[Fact]
	public void ChosenLanguageIsReadBackAfterPlayerPrefsReload()
	{
		try
		{
			L10NMgr.SetGameLanguageType(LanguageTypeEnum.Chinese);
			// The reset between the set and the read makes the value come back from PlayerPrefs.
			// The field is forced to English first, so only the stored Chinese can pass the
			// assertion.
			EngineLoop.Reset();
			L10NMgr.gameLanguageType = LanguageTypeEnum.English;
			L10NMgr.SetGameLanguageType();
			Assert.Equal(LanguageTypeEnum.Chinese, L10NMgr.gameLanguageType);
		}
		finally
		{
			// Removes the stored key and restores English so later tests start from the default.
			PlayerPrefs.DeleteKey(PlayerProfile.KeyGameLanguageType);
			L10NMgr.gameLanguageType = LanguageTypeEnum.English;
		}
	}

	[Fact]
	public void NewerTableOnTheAssetServerIsDownloadedAndLoadedInsteadOfTheShippedOne()
	{
		string table = "{\"vIPDataTable\":[{\"id\":0,\"exp\":12345}]}";
		// The manifest line is the file name, a space and the uppercase hex MD5 of the table's
		// UTF-8 text, matching exactly what the server returns for the table.
		string manifest = "VIPDataTable.json " + Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(table))) + "\n";
		Directory.CreateDirectory(ResMgr.AssetBundlePath);
		// Starts with no saved manifest in the bundle folder, so the one from the server is the
		// only one there.
		File.Delete(Path.Combine(ResMgr.AssetBundlePath, ResUpdateMgr.MANIFEST_NAME));
		// Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
		// HttpListener can take that port.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		using (HttpListener listener = new HttpListener())
		{
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/assets/");
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					// GetContext throws HttpListenerException once the using block closes the
					// listener, which ends this thread.
					try { context = listener.GetContext(); } catch (HttpListenerException) { return; }
					// A path ending in the manifest name gets the manifest; any other path gets
					// the table JSON.
					byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath.EndsWith(ResUpdateMgr.MANIFEST_NAME) ? manifest : table);
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
				}
			}).Start();
			bool finished = false;
			Action onFinish = () => finished = true;
			ResUpdateMgr.Event_DownloadFinish += onFinish;
			try
			{
				ResUpdateMgr.Init("http://127.0.0.1:" + port + "/assets");
				// The download runs on another thread in real time; its events come on frames.
				for (int i = 0; i < 500 && !finished; i++)
				{
					Thread.Sleep(10);
					EngineLoop.Frame();
				}
				Assert.True(finished);
			}
			finally
			{
				ResUpdateMgr.Event_DownloadFinish -= onFinish;
			}
		}
		try
		{
			// ReInit makes ResMgr read the downloaded file, so Load returns exp 12345 instead of
			// the shipped value. The finally deletes the download folder and reinitialises again.
			ResMgr.ReInit();
			Assert.Equal(12345, ResMgr.Load<VIPDataTable>("VIPDataTable").vIPDataTable[0].exp);
		}
		finally
		{
			Directory.Delete(ResMgr.AssetBundlePath, true);
			ResMgr.ReInit();
		}
	}
}
