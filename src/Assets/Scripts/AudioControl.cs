/*
 * Ensures one background-music object and one sound-effect object exist by looking them up by tag
 * and instantiating the matching prefab only when none is found. A newly created music object
 * starts or stays silent according to the saved music switch.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    private GameObject soundBackground;
    private GameObject soundEffect;
    public GameObject soundBackgroundPrefab;
    public GameObject soundEffectPrefab;

    void Awake()
    {
        soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        if (null == soundBackground && null != soundBackgroundPrefab)
        {
            soundBackground = (GameObject)Instantiate(soundBackgroundPrefab);
            // GameSettings.LoadData must have run first; otherwise the field is still 0, which
            // equals SwitchEnum.OFF, and the music stays off. Any value other than 0 or 1 leaves
            // playback untouched.
            int musicSwitchState = GameSettings.MusicSwitch;
            switch (musicSwitchState)
            {
                case (int)GameSettings.SwitchEnum.OFF:
                    soundBackground.GetComponent<TweenVolume>().enabled = false;
                    soundBackground.audio.Stop();
                    break;
                case (int)GameSettings.SwitchEnum.ON:
                    soundBackground.audio.Play();
                    break;
            }
        }
        soundEffect = GameObject.FindGameObjectWithTag("SoundEffect");
        if (null == soundEffect && null != soundEffectPrefab)
        {
            soundEffect = (GameObject)Instantiate(soundEffectPrefab);
        }
    }
}
