/*
 * Plays SoundClip as looping 2D background music. On Start, this persistent singleton adds its own
 * AudioSource, sets it to loop without playing on awake, and passes it to SoundManager's
 * PlayBackgroundMusic.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using MoreMountains.Tools;


namespace MoreMountains.CorgiEngine
{   
	public class BackgroundMusic : PersistentHumbleSingleton<BackgroundMusic> 
    {
        public AudioClip SoundClip;
        protected AudioSource _source;

		protected virtual void Start()
		{
            _source = gameObject.AddComponent<AudioSource>();
            _source.playOnAwake = false;
            _source.spatialBlend = 0; // 2D sound
            _source.rolloffMode = AudioRolloffMode.Logarithmic; // how the sound attenuates over distance
            _source.loop = true;
            _source.clip = SoundClip;
            SoundManager.Instance.PlayBackgroundMusic(_source);
        }
	}
}
