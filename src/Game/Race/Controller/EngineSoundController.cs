/*
 * Drives a car's engine audio from race state and speed each frame. Init adds four AudioSources
 * (engine, turbo, exhaust, gear shift) to this GameObject, gives them starting clips and calls
 * Reset; Update then runs engineSoundUpdate once a car is set. In Ready it plays a start clip
 * after a delay, and in WaitPB it resets and stops the engine. In Racing it maps the car's speed
 * fraction to one of four bands, swaps the engine clip by band and by throttle or brake, and sets
 * pitch and volumes every frame. Pause, Play and Stop act on the sources from outside.
 */
using UnityEngine;

public class EngineSoundController : MonoBehaviour
{
	/// <summary>
	/// Gap before the new band's engine clip starts after a shift on throttle, during which only
	/// the gear-shift clip sounds.
	/// </summary>
	const float GEAR_SHIFT_INTERRUPT_TIME = 0.12f;
    /// <summary>
    /// Each value is an index into engineSounds, read by GetEngineAudio and GetGearShiftAudio; the
    /// array must reach at least index 13, which the start sequence plays.
    /// </summary>
    public enum EngineSoundType
    {
        EAUDIO_IDLE_1000   = 0,
        EAUDIO_EXHAUST_4000  = 1,
        EAUDIO_ONVERYLOW_3000 = 2,
        EAUDIO_ONLOW_4000 = 3,
        EAUDIO_ONMID_5000 = 4,
        EAUDIO_ONHIGH_7000 = 5,
        EAUDIO_OFFLOW_3000 = 6,
        EAUDIO_OFFMID_5000 = 7,
        EAUDIO_OFFHIGH_8000 = 8,
        EAUDIO_GEAR_SHIFT = 9,
        EAUDIO_GEAR_SHIFT_DOWN = 10,
        EAUDIO_TURBO_LOOP = 11,
        EAUDIO_TURBO_OFF  = 12,
		EAUDIO_VALTOMU = 13,
        EAUDIO_COUNT = 14
    };

	/// <summary>
	/// Upper bounds of the speed fraction (carSpeedKM/topSpeed) for bands 1 to 3; anything at or
	/// above 0.9 is band 4. For example, 0.35 is not below 0.2 but is below 0.5, so it falls in
	/// band 2.
	/// </summary>
	float[] gearShiftRatio = new float[] {0.2f, 0.5f, 0.9f};
    public AudioClip[] engineSounds;
    private AudioSource turboAudio;
    private AudioSource engineAudio;
    private AudioSource gearShiftAudio;
    private AudioSource exhaustAudio;
    RaceResource raceResource;
    RaceManager raceManager;
    WMCar wmCar;
    /// <summary>
    /// Band whose clip is playing; Reset sets it to 0, which matches no band, so the first racing
    /// frame always starts a clip.
    /// </summary>
    int currentGear = 0;
    bool waitForStart;
    /// <summary>
    /// Seconds counted during Ready; the start clip fires once this reaches 1.5.
    /// </summary>
    float valtomuTime = 0;
    /// <summary>
    /// 0 on throttle or when braking while drifting, 1 when braking; oldbrakestate keeps the
    /// previous value so that a change forces the band's clip to restart.
    /// </summary>
    int brakestate = 0;
    int oldbrakestate = 0;
    /// <summary>
    /// Band 4 pitch phase: 0 climbs slowly and wraps, 1 falls back after nitro.
    /// </summary>
    int pitchStep = 0;
    /// <summary>
    /// Pitch multiplier from the car's top speed, 0.8 to 1.1 for a top speed inside the upgrade
    /// table's range; see Reset.
    /// </summary>
    float carSpeedSpanScale;
    /// <summary>
    /// Clip that the delayed playEngineSound call will start.
    /// </summary>
    EngineSoundType soundType;
    
    /// <summary>
    /// Base engine volume, multiplied by engineRatio before use; set to 0.64 in Ready and WaitPB.
    /// </summary>
    public float engineVolume = 1.0f;
    /// <summary>
    /// 1 when RaceManager.IsNormal, else 0.2; every volume set in engineSoundUpdate and
    /// PlayGearShifAudio is scaled by it.
    /// </summary>
    float engineRatio;

    /// <summary>
    /// Swaps the car whose speed and brake flags are read, without rebuilding sources or
    /// recomputing carSpeedSpanScale.
    /// </summary>
    public void SetWatchCar(WMCar car)
    {
        wmCar = car;
    }

    /// <summary>
    /// Must run before the first Update that has a car set, because engineSoundUpdate uses the
    /// sources and raceManager assigned here. Each call adds four more AudioSource components.
    /// </summary>
    public void Init(RaceResource res, WMCar car)
    {
        raceResource = res;
        wmCar = car;
        engineAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        engineAudio.loop = true;
        engineAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_IDLE_1000);
        engineAudio.volume = engineVolume;
        engineAudio.Stop();
        turboAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        turboAudio.loop = true;
        turboAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_TURBO_LOOP);
        turboAudio.volume = 0;
        turboAudio.Stop();
        exhaustAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        exhaustAudio.loop = true;
        exhaustAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_EXHAUST_4000);
        exhaustAudio.volume = 0;
        exhaustAudio.Stop();
        gearShiftAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        gearShiftAudio.loop = false;
        gearShiftAudio.clip = GetGearShiftAudio();
        gearShiftAudio.volume = 0.4f * engineRatio;
        gearShiftAudio.Stop();
        // Reset reads wmCar.topSpeed, so the car must already be assigned here.
        Reset();
        raceManager = RaceManager.instance;
    }

    private void Reset()
    {
        currentGear = 0;
        waitForStart = true;
        brakestate = 0;
        oldbrakestate = 0;
        valtomuTime = 0;
        pitchStep = 0;

        // Maps topSpeed linearly between the first upgrade entry's MaxSpeed and the last row's
        // last entry: the lowest gives 0.8, the highest 1.1 and halfway 0.95. A top speed outside
        // that range gives a value outside 0.8 to 1.1.
        carSpeedSpanScale = ((wmCar.topSpeed - UpgradeInfoData.datas[0][0].MaxSpeed) / (UpgradeInfoData.datas[UpgradeInfoData.datas.Length - 1][UpgradeInfoData.datas[0].Length - 1].MaxSpeed - UpgradeInfoData.datas[0][0].MaxSpeed))*0.3f + 0.8f;
    }

    /// <summary>
    /// Invoke target: starts the clip in soundType after the shift gap; the string passed to Invoke
    /// must match this method's name.
    /// </summary>
    private void playEngineSound()
    {
        engineAudio.clip = GetEngineAudio(soundType);
        engineAudio.Play();
    }

    private void engineSoundUpdate()
    {
        if(RaceManager.IsNormal)
        {
            engineRatio = 1.0f;
        }
        else
        {
            engineRatio = 0.2f;
        }

        if (raceManager.Status == RaceStatus.Ready)
        {
            engineVolume = 0.64f;
            // Ready counts with RealTime.deltaTime, while Racing counts with Time.deltaTime.
            valtomuTime += RealTime.deltaTime;

            if (waitForStart)
            {
                // After 1.5 s of Ready the looping engine source switches to the start clip once;
                // after that only its pitch is set.
                if (valtomuTime >= 1.5f)
                {
                    waitForStart = false;
                    engineAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_VALTOMU);
                    engineAudio.Play();
                    valtomuTime = 0.0f;
                }
            }
            else
            {
                 engineAudio.pitch = carSpeedSpanScale;
            }
        }
        else if (raceManager.Status == RaceStatus.WaitPB)
        {
            // Clears gear and brake state so the next racing frame starts a clip; waitForStart is
            // cleared so the Racing branch runs without waiting for Ready.
            Reset();
            waitForStart = false;
            engineVolume = 0.64f;
            engineAudio.volume = engineVolume * engineRatio;
             engineAudio.Stop();
        }
        else if (!waitForStart && raceManager.Status == RaceStatus.Racing)
        {
            // Speed fraction, so 0.95 means 95% of top speed; values above 1 fall in band 4.
            float percent = wmCar.carSpeedKM/wmCar.topSpeed; 
            valtomuTime += Time.deltaTime;
                        
            // Braking while drifting is treated as throttle.
            if ( !wmCar.carBrake || ( wmCar.carBrake && wmCar.IsDrift ) )
            {
                // Compares the values left by the previous frame, so turbo and exhaust restart
                // when that frame changed brake state.
                if ( oldbrakestate != brakestate )
                {
                    turboAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_TURBO_LOOP);
                    turboAudio.loop = true;
                    turboAudio.Play();

                    exhaustAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_EXHAUST_4000);
                    exhaustAudio.loop = true;
                    exhaustAudio.Play();
                }

                oldbrakestate = brakestate;
                brakestate = 0;
                
                // Band 1 on throttle swaps the clip at once with no shift sound; pitch runs from
                // 0.4 to 0.8 times the scale, and percent 0.1 gives 0.6.
                if (percent < gearShiftRatio[0])
                {
                    if (currentGear != 1 || oldbrakestate != brakestate)
                    {
                        engineAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_ONVERYLOW_3000);
                        engineAudio.Play();
                        currentGear = 1;
                    }
                    engineAudio.pitch = (percent*2.0f + 0.4f) * carSpeedSpanScale;
                    turboAudio.volume = 0.1f * engineRatio;
                    exhaustAudio.volume = 0.05f * engineRatio;
                    engineAudio.volume = engineVolume * engineRatio;
                }
                else if (percent < gearShiftRatio[1])
                {
                    if (currentGear != 2 || oldbrakestate != brakestate)
                    {
                        // The engine goes quiet, the shift clip plays, and playEngineSound starts
                        // the band's clip 0.12 s later.
                        engineAudio.Stop();
                        soundType = EngineSoundType.EAUDIO_ONLOW_4000;
                        Invoke("playEngineSound", GEAR_SHIFT_INTERRUPT_TIME);
                        PlayGearShifAudio();
                        currentGear = 2;
                    }
                    // Pitch runs from 0.5 to 0.8 times the scale across the band; percent 0.35
                    // gives 0.65.
                    engineAudio.pitch = ((percent - gearShiftRatio[0]) + 0.5f) * carSpeedSpanScale;
                    turboAudio.volume = 0.2f * engineRatio;
                    exhaustAudio.volume = 0.06f * engineRatio;
                    engineAudio.volume = engineVolume * engineRatio;
                }
                else if (percent < gearShiftRatio[2])
                {
                    if (currentGear != 3 || oldbrakestate != brakestate)
                    {
                        engineAudio.Stop();
                        soundType = EngineSoundType.EAUDIO_ONMID_5000;
                        Invoke("playEngineSound", GEAR_SHIFT_INTERRUPT_TIME);
                        PlayGearShifAudio();
                        currentGear = 3;
                    }
                    // Pitch runs from 0.6 to 1.0 times the scale across 0.5 to 0.9.
                    engineAudio.pitch = ((percent - gearShiftRatio[1]) + 0.6f) * carSpeedSpanScale;
                    turboAudio.volume = 0.3f * engineRatio;
                    exhaustAudio.volume = 0.07f * engineRatio;
                    engineAudio.volume = engineVolume * engineRatio;
                }
                else
                {
                    if (currentGear != 4 || oldbrakestate != brakestate)
                    {
                        engineAudio.Stop();
                        soundType = EngineSoundType.EAUDIO_ONHIGH_7000;
                        Invoke("playEngineSound", GEAR_SHIFT_INTERRUPT_TIME);
                        PlayGearShifAudio();
                        currentGear = 4;
                        // Entering band 4 puts pitch at its floor and restarts the slow climb.
                        engineAudio.pitch = 0.8f * carSpeedSpanScale;
                        pitchStep = 0;
                    }
                    // Per-frame step that grows with speed above 0.9: at percent 1.0, deltaTime
                    // 0.0167 and scale 1 it is about 0.00056.
                    float pitchNitroOff = ((percent - gearShiftRatio[2]) * Time.deltaTime/3)*carSpeedSpanScale;

                    // With nitro, pitch climbs to at most 1.2 times the scale, and pitchStep 1
                    // makes it come back down once nitro ends.
                    if (wmCar.carNitro)
                    {
                        engineAudio.pitch += pitchNitroOff;
                        if (engineAudio.pitch > 1.2f * carSpeedSpanScale)
                        {
                            engineAudio.pitch = 1.2f * carSpeedSpanScale;
                        }
                        pitchStep = 1;
                    }
                    else
                    {
                        // Without recent nitro, pitch rises by 0.016 times the scale per second up
                        // to 1.0 times the scale, then snaps back to 0.8 times.
                        if ( pitchStep == 0)
                        {
                            if(engineAudio.pitch < 1.0f*carSpeedSpanScale)
                            {
                                engineAudio.pitch += Time.deltaTime*carSpeedSpanScale*0.016f; // 0.8 - 1.0
                            }
                            else
                            {
                                engineAudio.pitch = 0.8f * carSpeedSpanScale;
                            }
                        }
                        else if ( pitchStep == 1)
                        {
                            // After nitro, pitch falls by the same step it rose by, down to the
                            // floor, where the slow climb resumes.
                            engineAudio.pitch -= pitchNitroOff;
                            if (engineAudio.pitch < 0.8f * carSpeedSpanScale)
                            {
                                engineAudio.pitch = 0.8f * carSpeedSpanScale;
                                pitchStep = 0;
                            }
                        }
                    }
                    // Band 4 leaves engineAudio.volume at whatever was last set.
                    turboAudio.volume = 0.1f * engineRatio;
                    exhaustAudio.volume = 0.26f * engineRatio;
                }
            }
            else
            {
                // Copying the old value and then setting 1 makes the first braking frame differ,
                // which restarts that band's clip.
                oldbrakestate = brakestate;
                brakestate = 1;
                turboAudio.volume = 0.01f * engineRatio;
                exhaustAudio.volume = 0.01f * engineRatio;
                if (percent < gearShiftRatio[0])
                {
                    if (currentGear != 1 || oldbrakestate  != brakestate)
                    {
                        engineAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_IDLE_1000);
                        engineAudio.Play();
                        PlayGearShifAudio();
                        currentGear = 1;
                    }
                    // Off-throttle pitches are not multiplied by carSpeedSpanScale; band 1 runs
                    // from 1.2 to 1.4.
                    engineAudio.pitch = percent + 1.2f;
                }
                else if (percent < gearShiftRatio[1])
                {
                    if (currentGear != 2 || oldbrakestate  != brakestate)
                    {
                        engineAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_OFFLOW_3000);
                        engineAudio.Play();
                        PlayGearShifAudio();
                        currentGear = 2;
                    }
                    engineAudio.pitch = (percent - gearShiftRatio[0]) + 0.7f;
                }
                else if (percent < gearShiftRatio[2])
                {
                    if (currentGear != 3 || oldbrakestate  != brakestate)
                    {
                        engineAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_OFFMID_5000);
                        engineAudio.Play();
                        PlayGearShifAudio();
                        currentGear = 3;
                    }
                    engineAudio.pitch = (percent - gearShiftRatio[1]) + 0.6f;
                }
                else
                {
                    if (currentGear != 4 || oldbrakestate  != brakestate)
                    {
                        engineAudio.clip = GetEngineAudio(EngineSoundType.EAUDIO_OFFHIGH_8000);
                        engineAudio.Play();
                        // In band 4 while braking, the clip changes without a shift sound.
                        currentGear = 4;
                    }                    
                    engineAudio.pitch = (percent - gearShiftRatio[2]) + 0.5f;
                }
            }
            
        }
    }

    /// <summary>
    /// Does nothing until Init or SetWatchCar supplies a car.
    /// </summary>
    public void Update()
    {
        if ( wmCar == null )
        {
            return;
        }
        engineSoundUpdate();
    }
    
    /// <summary>
    /// Sets the engine volume directly, bypassing engineVolume and engineRatio; any later frame
    /// that assigns engineAudio.volume replaces it.
    /// </summary>
    public void SetEngineAudioVol(float v)
    {     
        if (engineAudio != null)
        {
            engineAudio.volume = v;
        }
    }

    public void Pause()
    {

        if ( engineAudio != null )
        {
            engineAudio.Pause();
        }

        if ( gearShiftAudio != null )
        {
            gearShiftAudio.Pause();
        }

        if ( turboAudio != null )
        {
            turboAudio.Pause();
        }

        if ( exhaustAudio != null )
        {
            exhaustAudio.Pause();
        }
    }

    /// <summary>
    /// Resumes the three looping sources; the gear-shift source is left out because it plays only
    /// on a shift.
    /// </summary>
    public void Play()
    {
        if (engineAudio != null)
        {
            engineAudio.Play();
        }
        if (turboAudio != null)
        {
            turboAudio.Play();
        }
        if (exhaustAudio != null)
        {
            exhaustAudio.Play();
        }
    }

    public void Stop()
    {
        if ( engineAudio != null )
        {
            engineAudio.Stop();
        }

        if ( gearShiftAudio != null )
        {
            gearShiftAudio.Stop();
        }

        if ( turboAudio != null )
        {
            turboAudio.Stop();
        }

        if ( exhaustAudio != null )
        {
            exhaustAudio.Stop();
        }
        // The next Ready phase waits another 1.5 s and replays the start clip before Racing
        // updates run again.
        valtomuTime = 0.0f;
        waitForStart = true;
    }

    AudioClip GetEngineAudio(EngineSoundType t)
    {
        return engineSounds[(int)t];
    }

    AudioClip GetGearShiftAudio()
    {
        // Braking selects the downshift clip.
        if ( wmCar.carBrake )
        {
            return engineSounds[(int)EngineSoundType.EAUDIO_GEAR_SHIFT_DOWN];
        }
        return engineSounds[(int)EngineSoundType.EAUDIO_GEAR_SHIFT];
    }

    private void PlayGearShifAudio()
    {
        AudioClip clip = GetGearShiftAudio();
        // An empty slot leaves the gear-shift source as it was.
        if (clip != null)
        {
            gearShiftAudio.clip = clip;
            gearShiftAudio.volume = 0.4f * engineRatio;
            gearShiftAudio.Play();
        }
    }

    
}
