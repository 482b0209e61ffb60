/*
 * Starts and stops the game's background music and sound effects by looking up a tagged object on
 * every call and driving its AudioSource. Background playback follows GameSettings.MusicSwitch and
 * effects follow GameSettings.SoundSwitch; if no object carries the tag, each method does nothing.
 */
using UnityEngine;

public class AudioUtil {

    public static void PlayBackgroundMusic() {
        GameObject obj = GameObject.FindGameObjectWithTag("SoundBackground");
        if (null != obj) {
            int _switch = GameSettings.MusicSwitch;
            switch (_switch) {
                case (int)Constant.Switch.On:
                    // Only a stopped, enabled source is started, so calling this again while a
                    // track plays doesn't restart it.
                    if (!obj.audio.isPlaying && obj.audio.enabled) {
                        if (obj.GetComponent<AudioSource>().volume == 0)
                            obj.GetComponent<TweenVolume>().enabled = true;
                        obj.audio.Play();
                    }
                    break;
                case (int)Constant.Switch.Off:
                    if (obj.audio.isPlaying) {
                        obj.audio.Stop();
                    }
                    break;
            }
        }
    }

    public static void StopBackgroundMusic() {
        GameObject obj = GameObject.FindGameObjectWithTag("SoundBackground");
        if (null != obj) {
            obj.audio.Stop();
        }
    }

    public static void PlaySoundEffect(AudioClip clip) {
        int _switch = GameSettings.SoundSwitch;
        if (_switch == (int)Constant.Switch.On) {
            GameObject obj = GameObject.FindGameObjectWithTag("SoundEffect");
            if (null != obj) {
                // One tagged source is shared, so a new clip replaces and cuts off any effect
                // still playing.
                obj.audio.clip = clip;
                obj.audio.Play();
            }
        }
    }

    public static void StopSoundEffect() {
        GameObject obj = GameObject.FindGameObjectWithTag("SoundEffect");
        if (null != obj) {
            obj.audio.clip = null;
            obj.audio.Stop();
        }
    }
}
