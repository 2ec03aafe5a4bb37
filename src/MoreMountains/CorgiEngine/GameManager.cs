using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.CorgiEngine
{
	/// <summary>
	/// The game's state across scenes: coins and lives kept in PlayerPrefs, the level count and the
	/// current level (a zero-based index), the pause, log and music switches, and what a reward
	/// video is watched for.
	/// </summary>
	public class GameManager : PersistentSingleton<GameManager>
	{
		public enum RewardvideoType { Life }

		public int TotalLevels;
		public int currentLevel;
		public bool isGamePaused;
		public bool isLog;
		public bool isMusic = true;
		public RewardvideoType rewardvideoType;

		public int GetCoin()
		{
			return PlayerPrefs.GetInt("Coins");
		}

		/// <summary>
		/// Adds the amount when add is true, takes it away when false.
		/// </summary>
		public void SetCoin(int amount, bool add)
		{
			PlayerPrefs.SetInt("Coins", add ? GetCoin() + amount : GetCoin() - amount);
		}

		public void giveLife(int lives)
		{
			PlayerPrefs.SetInt("Lives", PlayerPrefs.GetInt("Lives") + lives);
		}
	}
}
