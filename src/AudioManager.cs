/*
 * Keeps one looping background-music source and two pools of five effect sources on a single
 * object that survives scene loads. Effects use the pools round-robin, and clips load from
 * Resources under ResourcesDir. The sound and music switches and the track choice are stored in
 * PlayerPrefs, and music alternates between two tracks each time it is switched back on.
 */
using UnityEngine;
using System;

public class AudioManager : MonoBehaviour
{

    AudioSource m_Bg;
    AudioSource[] m_effect;
    AudioSource[] m_effectSeparate;
    /// <summary>
    /// Assigned only in CreatAudioManager; Awake does not set it, so Instance stays null until that
    /// method has run.
    /// </summary>
    private static AudioManager _instance;
    public string ResourcesDir = "Sound";
    public static AudioManager Instance
    {
        get { return _instance; }
    }
    /// <summary>
    /// Round-robin cursors: call k uses source k % 5, so the sixth effect stops and reuses the
    /// first source.
    /// </summary>
    int index = 0;
    int indexSeparate = 0;

    protected void Awake()
    {
        m_Bg = this.gameObject.AddComponent<AudioSource>();
        m_Bg.playOnAwake = false;
        m_Bg.loop = true;
        m_Bg.volume = 0.5f;

        m_effect = new AudioSource[5];
        for (int i = 0; i < 5; i++)
            m_effect[i] = this.gameObject.AddComponent<AudioSource>();

        m_effectSeparate = new AudioSource[5];
        for (int i = 0; i < 5; i++)
            m_effectSeparate[i] = this.gameObject.AddComponent<AudioSource>();

        // An even stored index plays "music_farm" and an odd one plays "music", e.g. index 0 on a
        // fresh install gives "music_farm".
        if (MusicIndex % 2 == 0)
        {
            PlayMusic("music_farm");
        }
        else
        {
            PlayMusic("music");
        }

        DontDestroyOnLoad(this.gameObject);
    }
    /// <summary>
    /// Does nothing if an instance already exists. Adding the component runs Awake, which starts
    /// the music before _instance is assigned.
    /// </summary>
    public static void CreatAudioManager()
    {
        if (_instance == null)
        {
            GameObject audioGame = new GameObject("AudioManager");
            DontDestroyOnLoad(audioGame);
            _instance = audioGame.AddComponent<AudioManager>();
        }
    }
    public void StopMusic()
    {
        m_Bg.Stop();
    }
    // play background music
    public void PlayMusic(string audioName)
    {
        // Nothing plays while music is off or in test mode.
        if (IsMusicOn() && !GameManager.isTestMode)
        {
            string curClipName;
            if (m_Bg.clip == null)
            {
                curClipName = string.Empty;
            }
            else
            {
                curClipName = m_Bg.clip.name;
            }

            // A new clip is loaded only when the name differs; a missing clip leaves the current
            // one in place. The same name just restarts playback.
            if (curClipName != audioName)
            {
                String path = ResourcesDir + "/" + audioName;
                AudioClip pClip = Resources.Load<AudioClip>(path);
                if (pClip != null)
                {
                    m_Bg.clip = pClip;
                    m_Bg.Play();
                }
            }
            else
            {
                m_Bg.Play();
            }
        }
    }

    #region MusicIndex
    public int MusicIndex
    {
        get
        {
            return PlayerPrefs.GetInt("music_index", 0);
        }
        set
        {
            PlayerPrefs.SetInt("music_index", value);
        }
    }
    #endregion

    DateTime fallSoundTime = DateTime.Now;
    // play effect 
    public void PlayEffect(string audioName)
    {
        if (IsSoundOn())
        {
            // "ItemFall" is throttled: a call within 100 ms of the last accepted one is dropped.
            if (audioName == "ItemFall")
            {
                if (DateTime.Now.Subtract(fallSoundTime).TotalMilliseconds < 100f)
                    return;

                fallSoundTime = DateTime.Now;
            }

            String path = ResourcesDir + "/" + audioName;
            AudioClip pClip = Resources.Load<AudioClip>(path);

            m_effect[index % 5].Stop();
            m_effect[index % 5].PlayOneShot(pClip);
            index++;
        }
    }

    /// <summary>
    /// Uses its own pool of five, so these effects are not cut off by PlayEffect's rotation.
    /// </summary>
    public void PlayEffectSeparate(string audioName)
    {
        if (IsSoundOn())
        {
            String path = ResourcesDir + "/" + audioName;
            AudioClip pClip = Resources.Load<AudioClip>(path);

            m_effectSeparate[indexSeparate % 5].Stop();
            m_effectSeparate[indexSeparate % 5].PlayOneShot(pClip);
            indexSeparate++;
        }
    }
    // check sound & music switchable
    public bool IsSoundOn()
    {
        bool isOn = true;
        // Sound counts as on when the key is missing; only a stored 0 turns it off.
        int key = PlayerPrefs.GetInt("sound", 1);
        if (key == 0)
        {
            isOn = false;
        }
        return isOn;
    }

    public void SetSound(bool isOn)
    {
        if (isOn)
        {
            PlayerPrefs.SetInt("sound", 1);
        }
        else
        {
            PlayerPrefs.SetInt("sound", 0);
        }

    }

    public bool IsMusicOn()
    {
        bool isOn = true;
        int key = PlayerPrefs.GetInt("music", 1);
        if (key == 0)
        {
            isOn = false;
        }
        return isOn;
    }

    public void SetMusic(bool isOn)
    {
        if (isOn)
        {
            PlayerPrefs.SetInt("music", 1);

            // Switching music on advances the index, so the track alternates, e.g. index 0 becomes
            // 1 and "music" plays.
            MusicIndex++;
            if (MusicIndex % 2 == 0)
            {
                PlayMusic("music_farm");
            }
            else
            {
                PlayMusic("music");
            }
        }
        else
        {
            PlayerPrefs.SetInt("music", 0);
            StopMusic();
        }
    }


}
