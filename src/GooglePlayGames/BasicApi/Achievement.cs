/*
 * Holds one achievement's fields with non-null defaults and formats them as a single debug string,
 * printing the incremental flag as INCREMENTAL or STANDARD and the progress as current steps over
 * total steps.
 */
using UnityEngine;

namespace GooglePlayGames.BasicApi {
	public class Achievement {
		public string Id = string.Empty;  
		public string Description = string.Empty;
		public string Name = string.Empty;
		public bool IsIncremental = false;
		public bool IsRevealed = false;
		public bool IsUnlocked = false;
		public int CurrentSteps = 0;
		public int TotalSteps = 0;

		public override string ToString() {
			return string.Format(
				"[Achievement] id={0}, name={1}, desc={2}, type={3}, " +
				" revealed={4}, unlocked={5}, steps={6}/{7}",
				Id, Name, Description,
				IsIncremental ? "INCREMENTAL" : "STANDARD",
				IsRevealed, IsUnlocked, CurrentSteps, TotalSteps);
		}
	}
}
