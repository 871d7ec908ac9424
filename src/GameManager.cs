public class GameManager
{
	static readonly GameManager instance = new GameManager();

	public static GameManager Instance { get { return instance; } }

	/// <summary>
	/// The number of levels that LevelControl sets up.
	/// </summary>
	public int MaxLevel { get { return 24; } }
}
