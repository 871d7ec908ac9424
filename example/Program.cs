// The player: does Unity's part for the scripts. It starts at the Splash scene, then reads one
// command a line from standard input (wait S, tap NAME, touch C R, key escape, show) until the
// input ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	const string legend = "R red, G green, B blue, Y yellow, O orange, P purple, * bomb, S star, C clock, ^ parachute, # steel, W wind, D destructor";
	static readonly Dictionary<string, char> letters = new Dictionary<string, char>
	{
		{ "CubeRed", 'R' }, { "CubeGreen", 'G' }, { "CubeBlue", 'B' }, { "CubeYellow", 'Y' }, { "CubeOrange", 'O' },
		{ "CubePurple", 'P' }, { "CubeBomb", '*' }, { "CubeStar", 'S' }, { "CubeClock", 'C' }, { "CubeParachute", '^' },
		{ "CubeSteel", '#' }, { "CubeWind", 'W' }, { "CubeDestructor", 'D' },
	};

	public static void Main()
	{
		Scenes.Register();
		PlayerLoop.LoadScene("Splash");
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		if (words[0] == "wait" && words.Length == 2)
			Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (words[0] == "tap" && words.Length == 2)
			Tap(words[1]);
		else if (words[0] == "touch" && words.Length == 3)
			Touch(int.Parse(words[1]), int.Parse(words[2]));
		else if (line.Trim() == "key escape")
		{
			PlayerLoop.keyDown = KeyCode.Escape;
			PlayerLoop.Frame();
		}
		else if (line.Trim() == "show")
			Console.Write(Show());
		else
			Console.WriteLine("Commands: wait S, tap NAME, touch C R, key escape, show");
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0 && !PlayerLoop.quit; i--)
			PlayerLoop.Frame();
	}

	/// <summary>
	/// Presses the active button of that name, as NGUI's onClick would, unless its UIButton is
	/// off; then runs a frame.
	/// </summary>
	public static void Tap(string name)
	{
		GameObject go = PlayerLoop.objects.FirstOrDefault(o => (o.name == name || o.name == name + "(Clone)") && o.activeInHierarchy && !SlidOut(o) && Scenes.buttons.ContainsKey(name));
		UIButton button = go == null ? null : go.GetComponent<UIButton>();
		if (go == null)
			Console.WriteLine("No button " + name + " here");
		else if (button != null && (!button.isEnabled || !button.enabled))
			Console.WriteLine(name + " does not respond");
		else
			Scenes.buttons[name](go);
		PlayerLoop.Frame();
	}

	/// <summary>
	/// Holds mouse button 0 for one frame on the centre of the board's cell, then runs one more
	/// frame.
	/// </summary>
	public static void Touch(int column, int row)
	{
		if (Camera.main == null)
		{
			Console.WriteLine("No board here");
			return;
		}
		Vector3 v = Camera.main.WorldToViewportPoint(new Vector3(Scenes.left + (column + 0.5f) * Scenes.cell, (row + 0.5f) * Scenes.cell, 0));
		PlayerLoop.mouseDown = new Vector3(v.x * Screen.width, v.y * Screen.height, 0);
		PlayerLoop.Frame();
		PlayerLoop.Frame();
	}

	/// <summary>
	/// The scene's name, what its active labels, sprites and texts show (by the object at the top
	/// of each), and the board, top row first.
	/// </summary>
	public static string Show()
	{
		var shown = new List<KeyValuePair<GameObject, List<string>>>();
		foreach (GameObject go in PlayerLoop.objects.Where(o => o.activeInHierarchy && !SlidOut(o)))
		{
			UILabel label = go.GetComponent<UILabel>();
			UISprite sprite = go.GetComponent<UISprite>();
			GUIText text = go.GetComponent<GUIText>();
			var values = new List<string>();
			if (label != null && label.enabled)
				values.Add(label.text);
			if (sprite != null && sprite.enabled)
				values.Add(sprite.spriteName + (sprite.fillAmount < 1 ? " " + sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) : ""));
			if (text != null && text.enabled)
				values.Add(text.text);
			GameObject top = go;
			while (top.transform.parent != null)
				top = top.transform.parent.gameObject;
			var entry = shown.FirstOrDefault(e => e.Key == top);
			if (entry.Key == null)
				shown.Add(entry = new KeyValuePair<GameObject, List<string>>(top, new List<string>()));
			entry.Value.AddRange(values.Select(v => go == top ? v : go.name + "=" + v));
		}
		var sb = new StringBuilder("Scene: " + Application.loadedLevelName + "\n");
		foreach (var e in shown.Where(e => e.Value.Count > 0))
			sb.Append(e.Key.name + ": " + string.Join(", ", e.Value) + "\n");
		if (Camera.main != null)
			sb.Append(Board());
		return sb.ToString();
	}

	/// <summary>
	/// A panel with a TweenPosition is on screen only once it has moved forward.
	/// </summary>
	static bool SlidOut(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			TweenPosition tween = t.GetComponent<TweenPosition>();
			if (tween != null && tween.direction != AnimationOrTween.Direction.Forward)
				return true;
		}
		return false;
	}

	static string Board()
	{
		char[,] board = new char[Scenes.rows, Scenes.columns];
		foreach (GameObject go in PlayerLoop.objects.Where(o => letters.ContainsKey(o.tag)))
		{
			int column = (int)Math.Floor((go.transform.position.x - Scenes.left) / Scenes.cell);
			int row = (int)Math.Floor(go.transform.position.y / Scenes.cell);
			if (column >= 0 && column < Scenes.columns && row >= 0 && row < Scenes.rows)
				board[row, column] = letters[go.tag];
		}
		var sb = new StringBuilder();
		for (int row = Scenes.rows - 1; row >= 0; row--)
		{
			sb.Append(row.ToString().PadLeft(2) + " ");
			for (int column = 0; column < Scenes.columns; column++)
				sb.Append(board[row, column] == '\0' ? '.' : board[row, column]);
			sb.Append('\n');
		}
		sb.Append("   0123456789\n" + legend + "\n");
		return sb.ToString();
	}
}
