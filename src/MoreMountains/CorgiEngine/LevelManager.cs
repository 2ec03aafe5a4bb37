using UnityEngine;

namespace MoreMountains.CorgiEngine
{
	/// <summary>
	/// One level's data, a scriptable per level. The static Instance, one for the whole game, holds
	/// the level being played and its zero-based number.
	/// </summary>
	public class LevelManager : ScriptableObject
	{
		public static LevelManager Instance = CreateInstance<LevelManager>();

		public int NumOfEnemies;
		public bool isHeadShootEnable;
		public int HeadShoot;
		public bool isEnableTime;
		/// <summary>
		/// The level's time limit in seconds.
		/// </summary>
		public float Time;
		public int CoinsOnComplete;
		/// <summary>
		/// The mission texts; text7 is the unlock price.
		/// </summary>
		public string text1, text2, text3, text4, text5, text6, text7;

		[HideInInspector]
		public LevelManager currentLevel;
		[HideInInspector]
		public int levelNumber;
	}
}
