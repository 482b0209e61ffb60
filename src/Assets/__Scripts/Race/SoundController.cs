/*
 * Plays race audio through AudioSources it adds to its own GameObject on first use, one per
 * channel: music, tool, skid, nitro, resume and countdown. Playing a new clip on a channel
 * replaces the one before it. Music and effects are gated by separate GameSettings switches, which
 * are checked on every play call. Setup stores the RaceResource that background music and
 * environment sounds read, and initializes the engine sound; until Setup runs, PlayEnvSounds does
 * nothing and background music gets a null clip. Environment sounds are RaceResource's own
 * sources, not channels created here.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
	public enum SoundType
	{
		AUDIO_READYGO = 0,
		AUDIO_EATN2O = 1,
		AUDIO_CRASHCAR = 2,
		AUDIO_CRASHROAD_Heavy = 3,
		AUDIO_CRASHROAD_Heavy2 = 4,
		AUDIO_PERFECT = 5,
		AUIDO_OUT = 6
	}

	public AudioClip[] toolSounds;

	public AudioClip playBackMusic;

	public AudioClip skidSound;

	public AudioClip nitroBuySound;

	public AudioClip nitroTempSound;

	public AudioClip resumeSound;

	public AudioClip countDown10Sound;

	public EngineSoundController engineSound;

	public float backgroundVolume = 0.6f;

	private RaceResource res;

	private AudioSource backgroundAudio;

	private AudioSource toolAudio;

	private AudioSource skidAudio;

	private AudioSource nitroAudio;

	private AudioSource resumeAudio;

	private AudioSource countDownAudio;

	private static bool MusicOn
	{
		get { return GameSettings.MusicSwitch > 0; }
	}

	private static bool SoundOn
	{
		get { return GameSettings.SoundSwitch > 0; }
	}

	public void Setup(RaceResource res, WMCar car)
	{
		this.res = res;
		engineSound.Init(res, car);
	}

	/// <summary>
	/// Loop is applied only when the source is created, so the first play on a channel decides
	/// whether that channel loops.
	/// </summary>
	private AudioSource Source(ref AudioSource source, bool loop)
	{
		if (source == null)
		{
			source = gameObject.AddComponent<AudioSource>();
			source.playOnAwake = false;
			source.loop = loop;
		}
		return source;
	}

	private void PlayOn(ref AudioSource source, AudioClip clip, bool loop)
	{
		// With sound off no source is created, so later stop and pause calls must handle a null
		// source, as StopOn does.
		if (!SoundOn)
		{
			return;
		}
		AudioSource s = Source(ref source, loop);
		s.clip = clip;
		s.Play();
	}

	private static void StopOn(AudioSource source)
	{
		if (source != null)
		{
			source.Stop();
		}
	}

	private void PlayMusic(AudioClip clip, bool newPlay)
	{
		if (!MusicOn)
		{
			return;
		}
		AudioSource s = Source(ref backgroundAudio, true);
		// The clip is restarted, and its volume reset to backgroundVolume, only when newPlay is
		// set or the clip changes. Otherwise Play is called only if the source is not playing, so
		// a volume set through SetBackgroundMusicVol lasts until the next restart.
		if (newPlay || s.clip != clip)
		{
			s.clip = clip;
			s.volume = backgroundVolume;
			s.Play();
		}
		else if (!s.isPlaying)
		{
			s.Play();
		}
	}

	public void PlayBackgroundMusic(bool newPlay)
	{
		PlayMusic(res != null ? res.BackgroundMusic : null, newPlay);
	}

	public void PauseBackgroundMusic()
	{
		if (backgroundAudio != null)
		{
			backgroundAudio.Pause();
		}
	}

	public void ResumeBackgroundMusic()
	{
		PlayMusic(res != null ? res.BackgroundMusic : null, false);
	}

	public void StopBackgroundMusic()
	{
		StopOn(backgroundAudio);
	}

	public void SetBackgroundMusicVol(float volume)
	{
		if (backgroundAudio != null)
		{
			backgroundAudio.volume = volume;
		}
	}

	public void PlayPlayBackMusic(bool newPlay)
	{
		PlayMusic(playBackMusic, newPlay);
	}

	public void PausePlayBackMusic()
	{
		// Playback music and background music share backgroundAudio, so pausing or stopping either
		// one affects whichever clip is on it.
		PauseBackgroundMusic();
	}

	public void ResumePlayBackMusic()
	{
		PlayMusic(playBackMusic, false);
	}

	public void StopPlayBackMusic()
	{
		StopBackgroundMusic();
	}

	public void PlayEnvSounds()
	{
		if (res == null || !SoundOn)
		{
			return;
		}
		foreach (AudioSource env in res.envSounds)
		{
			if (env != null)
			{
				env.loop = true;
				env.Play();
			}
		}
	}

	public void PlayToolSound(SoundType type)
	{
		// Types beyond the end of toolSounds play nothing instead of throwing.
		if ((int)type < toolSounds.Length)
		{
			PlayOn(ref toolAudio, toolSounds[(int)type], false);
		}
	}

	public void StopToolSound()
	{
		StopOn(toolAudio);
	}

	public void PlayCrash(SoundType type)
	{
		PlayToolSound(type);
	}

	public void PlaySkid(bool play, float volume = 0f)
	{
		if (!play)
		{
			StopOn(skidAudio);
			return;
		}
		// Playback starts only when nothing is playing, so calling this every frame just updates
		// the volume. The default volume of 0 makes the skid silent.
		if (skidAudio == null || !skidAudio.isPlaying)
		{
			PlayOn(ref skidAudio, skidSound, true);
		}
		// skidAudio is still null here when sound is off.
		if (skidAudio != null)
		{
			skidAudio.volume = volume;
		}
	}

	public void PlayNitroBuy()
	{
		// Buy and temp nitro share nitroAudio, so each one cuts off the other, and either stop
		// method stops whichever is playing.
		PlayOn(ref nitroAudio, nitroBuySound, false);
	}

	public void StopNitroBuy()
	{
		StopOn(nitroAudio);
	}

	public void PlayNitroTemp()
	{
		PlayOn(ref nitroAudio, nitroTempSound, false);
	}

	public void StopNitroTemp()
	{
		StopOn(nitroAudio);
	}

	public void PlayResumeSound()
	{
		PlayOn(ref resumeAudio, resumeSound, false);
	}

	public void StopResumeSound()
	{
		StopOn(resumeAudio);
	}

	public void Play10SCountDown()
	{
		PlayOn(ref countDownAudio, countDown10Sound, false);
	}

	public void Pause10SCountDown()
	{
		if (countDownAudio != null)
		{
			countDownAudio.Pause();
		}
	}

	public void Stop10SCountDown()
	{
		StopOn(countDownAudio);
	}

	public void SetEngineAudioVol(float volume)
	{
		engineSound.SetEngineAudioVol(volume);
	}

	/// <summary>
	/// Engine and tool sounds are paused but skid is stopped; music, nitro, countdown and
	/// environment sounds keep running. OnResumeGame restarts only the engine, so a paused tool
	/// sound stays paused.
	/// </summary>
	public void OnPauseGame()
	{
		engineSound.Pause();
		StopOn(skidAudio);
		if (toolAudio != null)
		{
			toolAudio.Pause();
		}
	}

	public void OnResumeGame()
	{
		if (SoundOn)
		{
			engineSound.Play();
		}
	}

	/// <summary>
	/// Background and playback music are not touched here and need StopBackgroundMusic.
	/// </summary>
	public void StopAll()
	{
		engineSound.Stop();
		StopOn(toolAudio);
		StopOn(skidAudio);
		StopOn(nitroAudio);
		StopOn(resumeAudio);
		StopOn(countDownAudio);
		if (res != null)
		{
			foreach (AudioSource env in res.envSounds)
			{
				StopOn(env);
			}
		}
	}
}
