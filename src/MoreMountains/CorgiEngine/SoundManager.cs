using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.CorgiEngine
{
	/// <summary>
	/// Owns play and stop of the background music handed to it.
	/// </summary>
	public class SoundManager : PersistentSingleton<SoundManager>
	{
		protected AudioSource _backgroundMusic;

		public void PlayBackgroundMusic(AudioSource musicAudioSource)
		{
			_backgroundMusic = musicAudioSource;
			_backgroundMusic.Play();
		}

		/// <summary>
		/// Nothing plays once the music's object is gone, as in a level after it removed MainMusic.
		/// </summary>
		public void playMusic()
		{
			if (_backgroundMusic != null)
			{
				_backgroundMusic.Play();
			}
		}

		public void stopMusic()
		{
			if (_backgroundMusic != null)
			{
				_backgroundMusic.Stop();
			}
		}
	}
}
