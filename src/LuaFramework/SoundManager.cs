/*
 * Plays looping background music and one-shot effects through the AudioSource on the same object,
 * caching clips by path in a Hashtable. Two PlayerPrefs integer flags, each defaulting to 1, turn
 * music and effects on or off, and they persist between sessions. lastBackPath keeps the last
 * requested track so music can resume when it is turned back on. Start must have run before any
 * method that uses audio.
 */
using UnityEngine;
using System.Collections;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// 音效池
    /// </summary>
    public class SoundManager : Manager
    {
        AudioSource audio;
        Hashtable sounds = new Hashtable();

        private string lastBackPath = string.Empty;

        void Start()
        {
            audio = GetComponent<AudioSource>();
        }

        void Add(string key, AudioClip value)
        {
            // Null clips are not cached, so a missing clip is looked up again on every request. An
            // existing key keeps its first clip.
            if (sounds[key] != null || value == null) return;
            sounds.Add(key, value);
        }

        AudioClip Get(string key)
        {
            if (sounds[key] == null)
            {
                return null;
            }
            return sounds[key] as AudioClip;

        }

        public AudioClip LoadAudioClip(string path)
        {
            var clip = Get(path);
            if (clip == null)
            {
                // TeldaRexUtils is asked for the clip only when the cache misses.
                clip = TeldaRexUtils.getAudioClipByName(path);
                Add(path, clip);
            }
            return clip;
        }

        public void SetVolume(float volume)
        {
            audio.volume = volume;
        }

        public bool CanPlayBackSound()
        {
            string code = "Fighters_BackSound";
            int setting = PlayerPrefs.GetInt(code, 1);
            return setting == 1;
        }

        public void SetCanPlayBackSound(bool play)
        {
            bool can = CanPlayBackSound();
            string code = "Fighters_BackSound";
            if (play)
            {
                PlayerPrefs.SetInt(code, 1);
                // Music restarts only when the setting changes from off to on and a track was
                // requested before. Turning it on while it is already on does nothing.
                if (!can && !string.IsNullOrEmpty(lastBackPath))
                {
                    PlayBacksound(lastBackPath);
                }
            }
            else
            {
                PlayerPrefs.SetInt(code, 0);
                audio.Stop();
            }

        }

        /// <summary>
        /// 播放背景音乐
        /// </summary>
        public void PlayBacksound(string name)
        {
            // The path is remembered even while music is off, so SetCanPlayBackSound(true) can
            // start it later.
            lastBackPath = name;
            bool can = CanPlayBackSound();
            if (can)
            {
                audio.loop = true;
                audio.clip = LoadAudioClip(name);
                audio.Play();
            }
            else
            {
                audio.Stop();
                // The clip is cleared as well as stopped while music is disabled.
                audio.clip = null;
            }

        }

        /// <summary>
        /// 播放短音效
        /// </summary>
        public void PlayEffect(string name, Vector3 position)
        {
            if (!CanPlaySoundEffect()) return;
            AudioClip clip = LoadAudioClip(name);
            if (clip == null)
            {
                Debug.Log("play sound " + name + " null ");
                return;
            }
            // PlayClipAtPoint plays through a temporary AudioSource at the given position, so
            // SetVolume on the manager's source does not affect it.
            Play(clip, position);
        }


        /// <summary>
        /// 播放短音效
        /// </summary>
        public void PlayEffect(string name, float volumeScale)
        {
            if (!CanPlaySoundEffect()) return;
            AudioClip clip = LoadAudioClip(name);
            if (clip == null)
            {
                Debug.Log("play sound " + name + " null ");
            }
            // Plays on the manager's own source, so the volume set by SetVolume is scaled by
            // volumeScale.
            audio.PlayOneShot(clip, volumeScale);
        }

        public bool CanPlaySoundEffect()
        {
            string code = "Fighters_SoundEffect";
            int setting = PlayerPrefs.GetInt(code, 1);
            return setting == 1;
        }

        public void SetCanPlayEffect(bool play)
        {
            string code = "Fighters_SoundEffect";
            if (play)
            {
                PlayerPrefs.SetInt(code, 1);
            }
            else
            {
                PlayerPrefs.SetInt(code, 0);
            }
        }


        public void Play(AudioClip clip, Vector3 position)
        {
            // The effect setting is checked here too, so callers that pass a clip directly also
            // honour it.
            if (!CanPlaySoundEffect()) return;
            AudioSource.PlayClipAtPoint(clip, position);
        }
    }
}
