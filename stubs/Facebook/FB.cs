// Stand-in for the Facebook SDK for Unity: one local user who signs in at once, feeds that succeed,
// and scores kept in memory, so that Share and FacebookScore run without the network. As with the
// SDK, each callback comes later: at the next frame.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public delegate void InitDelegate();

public delegate void HideUnityDelegate(bool isGameShown);

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public string Text { get; private set; }
	public string Error { get; private set; }

	public FBResult(string text, string error = null)
	{
		Text = text;
		Error = error;
	}
}

public class FbDebug
{
	public static void Log(string message)
	{
		Debug.Log("FB: " + message);
	}

	public static void Error(string message)
	{
		Debug.Log("FB error: " + message);
	}
}

public class FB
{
	const string localId = "1";
	const string localName = "Player";
	static readonly Dictionary<string, int> scores = new Dictionary<string, int>();

	public static bool IsLoggedIn { get; private set; }

	public static string UserId { get { return IsLoggedIn ? localId : ""; } }

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
	{
		PlayerLoop.later.Add(() => onInitComplete());
	}

	public static void Login(string scope, FacebookDelegate callback)
	{
		IsLoggedIn = true;
		Answer(callback, new FBResult("{\"user_id\":\"" + localId + "\"}"));
	}

	public static void Logout()
	{
		IsLoggedIn = false;
	}

	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription,
		string picture, string mediaSource, string actionName, string actionLink, string reference,
		Dictionary<string, string[]> properties, FacebookDelegate callback)
	{
		Debug.Log("FB feed: " + linkName + " / " + linkCaption + " / " + linkDescription);
		Answer(callback, new FBResult("{\"id\":\"" + localId + "_1\"}"));
	}

	/// <summary>
	/// POST me/scores keeps formData "score" for the user; GET app/scores lists what was kept.
	/// </summary>
	public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback, Dictionary<string, string> formData = null)
	{
		string path = query.Split('?')[0].Trim('/');
		if (method == Facebook.HttpMethod.POST && path == "me/scores" && IsLoggedIn)
		{
			scores[localId] = int.Parse(formData["score"]);
			Answer(callback, new FBResult("true"));
		}
		else if (method == Facebook.HttpMethod.GET && path == "app/scores")
		{
			var data = scores.Select(s => new { score = s.Value, user = new { id = s.Key, name = localName } });
			Answer(callback, new FBResult(JsonSerializer.Serialize(new { data })));
		}
		else
		{
			Answer(callback, new FBResult("", "Not supported here: " + method + " " + query));
		}
	}

	static void Answer(FacebookDelegate callback, FBResult result)
	{
		PlayerLoop.later.Add(() => callback(result));
	}
}

namespace Facebook
{
	public enum HttpMethod { GET, POST }
}
