using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The starting camp as the program makes it: the boot scene the start builds (example/BootScene.cs) but GameMgr,
/// the tables bound as GameMgr.Awake binds them, and an account's game data loaded from its new local cache.
/// Starting map: eggs 50801 at (8,7), (9,6), (9,7); gold producer 74001 at (6,6).
/// </summary>
public static class Camp
{
	public static void Scene()
	{
		// A new start: no timer of an earlier game (the leaderboard's hourly refresh) runs on.
		TimerMgr.ClearAllTimer();
		EngineLoop.Reset();
		DropHandlersOfDestroyedObjects();
		BootScene.Build();
		TableDataEventMgr.BindAllEvent();
		EngineLoop.Frame();
	}

	/// <summary>
	/// The account the login sets, then its game data (the cache's, and what gameData adds as the game
	/// server's would) and the camp, as GameMgr.RequestGameData has them.
	/// </summary>
	public static void Load(int uid, Action gameData = null)
	{
		LoginUIModel.UserAccount = new AccountData { userID = uid };
		PlayerModel.InitializeAccountData(LoginUIModel.UserAccount);
		NewCache(uid);
		LoadGameDataMgr.InitFromLocalCache();
		gameData?.Invoke();
		LeaderboardModel.InitDataFromServer();
		MapMgr.Instance.InitBaseCamp();
		EngineLoop.Frame();
		NetMgr.ClearAllMessages();
	}

	/// <summary>
	/// The user's local cache, new, opened as GameMgr opens it.
	/// </summary>
	public static void NewCache(int uid)
	{
		File.Delete(Path.Combine(Application.persistentDataPath, uid + ".db"));
		LocalCache.Init(uid);
	}

	public static void Leave(int uid)
	{
		LocalCache.CloseDBConnection();
		File.Delete(Path.Combine(Application.persistentDataPath, uid + ".db"));
		NetMgr.ClearAllMessages();
		GlobalVariable.GameState = GameState.LoginModel;
		EngineLoop.Reset();
		DropHandlersOfDestroyedObjects();
	}

	// The screens stay subscribed to the models' static events for the game's life; a scene reset
	// (the tests' own) takes the screens, so their handlers go too.
	public static void DropHandlersOfDestroyedObjects()
	{
		foreach (Type type in typeof(GameMgr).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
			{
				if (!typeof(Delegate).IsAssignableFrom(field.FieldType) || field.IsLiteral || type.ContainsGenericParameters)
					continue;
				Delegate handlers = (Delegate)field.GetValue(null);
				if (handlers == null)
					continue;
				foreach (Delegate handler in handlers.GetInvocationList())
					if (handler.Target is UnityEngine.Object o && !o)
						handlers = Delegate.Remove(handlers, handler);
				field.SetValue(null, handlers);
			}
	}

	// One part of LocalCache.SaveAllData.
	public static void Save(string method)
	{
		typeof(LocalCache).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
	}

	public static Vector2 Screen(int x, int y)
	{
		return CameraGestureMgr.Instance.gameCamera.WorldToScreenPoint(MapMgr.Instance.GetWorldPosByPoint(new Point(x, y)));
	}

	// A finger pressed at from, moved to to over five frames and lifted there.
	public static void Drag(Vector2 from, Vector2 to)
	{
		for (int i = 0; i <= 6; i++)
		{
			EngineLoop.SetMouse(Vector2.Lerp(from, to, Mathf.Min(i, 5) / 5f), i < 6);
			EngineLoop.Frame();
		}
	}
}
