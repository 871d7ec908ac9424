using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts a scene of the player from a clean state and reads what it holds.
/// </summary>
static class Play
{
	static Play()
	{
		Scenes.Register();
	}

	public static void Load(string scene, int level = 1, Action saved = null)
	{
		Reset(level);
		if (saved != null)
			saved();
		PlayerLoop.LoadScene(scene);
		PlayerLoop.Frame();
	}

	/// <summary>
	/// A first run: nothing saved, English, sound on, no Facebook user, no items queued, no slide.
	/// </summary>
	public static void Reset(int level = 1)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Language", 1);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		PlayerLoop.quit = false;
		LevelControl.level = level;
		Respawn.itemCubeBomb = Respawn.itemCubeStar = Respawn.itemCubeCancelClock = Respawn.itemCubeDestructorPoint = 0;
		FB.Logout();
		GameStatus.slideActive = false;
	}

	public static T Find<T>(string name) where T : Component
	{
		return PlayerLoop.objects.First(o => o.name == name).GetComponent<T>();
	}

	public static T Find<T>(string name, string parent) where T : Component
	{
		return PlayerLoop.objects.First(o => o.name == name && o.transform.parent != null && o.transform.parent.name == parent).GetComponent<T>();
	}

	public static string Text(string name, string parent = null)
	{
		return (parent == null ? Find<UILabel>(name) : Find<UILabel>(name, parent)).text;
	}

	public static int Count(string tag)
	{
		return PlayerLoop.objects.Count(o => o.tag == tag);
	}

	/// <summary>
	/// Puts a copy of a prefab in the centre of the board's cell.
	/// </summary>
	public static GameObject Put(GameObject prefab, int column, int row)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(Scenes.left + (column + 0.5f) * Scenes.cell, (row + 0.5f) * Scenes.cell, 0), Quaternion.identity);
		go.transform.localScale = new Vector3(Scenes.cell, Scenes.cell, Scenes.cell);
		return go;
	}

	/// <summary>
	/// The Game scene running with an empty board and no drops, so that a test lays the cubes.
	/// </summary>
	public static LevelControl Board(int level = 1, Action saved = null)
	{
		Load("Game", level, saved);
		Respawn.amountFallCubes = 0;
		foreach (GameObject go in PlayerLoop.objects.Where(o => o.tag.StartsWith("Cube")))
			UnityEngine.Object.Destroy(go);
		Program.Run("tap Pause");
		return Find<LevelControl>("LevelControl");
	}

	public static string Output(Action run)
	{
		TextWriter before = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(before);
		}
		return output.ToString();
	}
}
