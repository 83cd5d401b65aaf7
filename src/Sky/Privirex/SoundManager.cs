/*
 * Maps the SoundEnum members to clips, then plays and stops them on three kinds of AudioSource:
 * one shared background source, one shared one-shot source, and one loop source per SoundEnum,
 * created the first time that sound is looped. Awake builds the two shared sources and reorders
 * the audios array so that each enum value indexes its clip. It then reads the music and sound
 * switches from PlayerPrefsManager and subscribes to changes in them. Each play call passes
 * through playSound, where EnableSound gates one-shots and EnableMusic gates everything played
 * with Play.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class SoundManager : MonoBehaviour
    {
        //游戏音效
        public AudioClip[] audios;
        
        /// <summary>
        /// Set in Awake, so the last SoundManager to wake is the one Instance returns.
        /// </summary>
        private static SoundManager instance;
        
        /// <summary>
        /// 背景音源
        /// </summary>
        private AudioSource audioSource_bg;
        /// <summary>
        /// 音效音源
        /// </summary>
        private AudioSource audioSource_oneShot;
        /// <summary>
        /// 所有循环音源
        /// </summary>
        private Dictionary<SoundEnum, AudioSource> loopAudioSources = new Dictionary<SoundEnum, AudioSource>();
        
        //音效音量比例
        private float volumeScale = 1f;
        //游戏音效开关
        private bool enableSound = true;
        //游戏音乐开关
        private bool enableMusic = true;

        /// <summary>
        /// 声音总枚举
        /// </summary>
        public enum SoundEnum
        {
            /// <summary>
            /// Each member's numeric value is the slot in audios that InitSoundEnum fills with the
            /// clip of the same name, so reordering or inserting members changes which clip every
            /// later member plays.
            /// </summary>
            background,
            button,
            GrassLvUp,
            unLockHole,
            unLockSkill,
            goal,
            lose,
            main,
            Sheep_1_0,
            win,
            Sheep_Write,
            bgm_match,
            closeButton,
            level_sheepRound_End,
            Sheep_1_1,
            Sheep_2_0,
            Sheep_2_1,
            Sheep_3_0,
            Sheep_3_1,
            Sheep_4_0,
            Sheep_4_1,
            Sheep_5_0,
            Sheep_5_1,
            TickCountdown,
            DiDa
        }

        public static SoundManager Instance { get { return instance; } }

        /// <summary>
        /// Writes go through setVolume so the two shared sources take the new volume at once; loop
        /// sources and temporary sources keep the volume they were played with.
        /// </summary>
        public float VolumeScale
        {
            get{ return volumeScale; }
            set { setVolume(value); }
        }

        public bool EnableSound
        {
            get 
            { 
                return enableSound; 
            }
            set
            {
                enableSound = value;
            }
        }

        public bool EnableMusic
        {
            get { return enableMusic; }
            // Setting true restarts the background source; setting false stops background,
            // one-shot and every loop source.
            set
            {
                if (value)
                {
                    openSound();
                }
                else 
                {
                    closeSound();
                }
            }
        }

        void RegisterNotify()
        {
            // The same handlers run again whenever these settings keys are notified; each callback
            // receives the key and rereads its stored value.
            PlayerPrefsManager.RegisterNotify("SETTING_MUSIC_SWITCH", SetMusicEnable);
            PlayerPrefsManager.RegisterNotify("SETTING_SOUND_SWITCH", SetSoundEnable);
        }

        void RemoveNotify()
        {
            PlayerPrefsManager.RemoveNotify("SETTING_MUSIC_SWITCH", SetMusicEnable);
            PlayerPrefsManager.RemoveNotify("SETTING_SOUND_SWITCH", SetSoundEnable);
        }

        public void SetMusicEnable(string key)
        {
            // A missing setting reads as 1, so music defaults to on; any stored value other than 1
            // turns it off.
            int val = PlayerPrefsManager.getVal(key, 1);
            EnableMusic = val == 1;
        }

        public void SetSoundEnable(string key)
        {
            int val = PlayerPrefsManager.getVal(key, 1);
            EnableSound = val == 1;
        }

        public void Awake()
        {
            instance = this;
            // The shared sources must exist before SetMusicEnable runs below, because the
            // EnableMusic setter calls Play or Stop on audioSource_bg.
            InitAudioSource(ref audioSource_bg);
            InitAudioSource(ref audioSource_oneShot);
            // Must run before any play call, since every play method looks clips up by enum value
            // in audios.
            InitSoundEnum();

            RegisterNotify();

            SetMusicEnable("SETTING_MUSIC_SWITCH");
            SetSoundEnable("SETTING_SOUND_SWITCH");
        }

        public void Start()
        {
        }

        private void OnDestroy()
        {
            // Unsubscribes the handlers registered in Awake so that notifications are not
            // delivered to a destroyed manager.
            RemoveNotify();
        }

        /// <summary>
        /// Each source lives on its own new GameObject, parented under this manager and started at
        /// the current volumeScale.
        /// </summary>
        private void InitAudioSource(ref AudioSource audioSource)
        {
            audioSource = createAudioSource();
            audioSource.volume = volumeScale;
            audioSource.transform.SetParent(transform);
        }

        private void InitSoundEnum()
        {
            //将mp3名绑定到枚举

            Dictionary<string, AudioClip> d = new Dictionary<string, AudioClip>();
            // The name map is taken before audios is overwritten below, so the clips can be
            // rearranged in place without losing any. If two clips share a name, the later one
            // wins.
            for (int i = 0; i < audios.Length; ++i)
            {
                if (audios[i] != null)
                {
                    string clipName = audios[i].name;
                    d[clipName] = audios[i];
                }
            }
            foreach (int i in Enum.GetValues(typeof(SoundEnum)))
            {
                string n = Enum.GetName(typeof(SoundEnum), i);
                Debuger.Log(n);
                // Only enum values within the array are assigned, and slots past the last enum
                // value keep their clip. For example, with a clip named "button" at index 7,
                // audios[1] becomes that clip, and any enum slot whose name has no matching clip
                // becomes null.
                if (i >= 0 && i < audios.Length)
                {
                    Debuger.Log(i);
                    if (d.ContainsKey(n))
                    {
                        audios[i] = d[n];
                    }
                    else 
                    {
                        audios[i] = null;
                    }
                }
                
            }
        }

        #region 播放声音

        /// <summary>
        /// 播放背景音乐
        /// </summary>
        public void playBgSound(SoundEnum soundEnum, float volumeScale = 0.4f)
        {
            // The final volume is the master scale times the per-call factor, e.g. VolumeScale 0.5
            // with the default 0.4 gives 0.2. This overload always loops.
            playSound(soundEnum, audioSource_bg, VolumeScale * volumeScale, true, false);
        }

        /// <summary>
        /// 播放背景线性音乐
        /// </summary>
        /// <param name="soundEnum"></param>
        public void playBgSound(SoundEnum soundEnum, bool isloop)
        {
            // Uses the fixed 0.4 factor and lets the caller choose whether it loops.
            playSound(soundEnum, audioSource_bg, VolumeScale * 0.4f, isloop, false);
        }

        /// <summary>
        /// 播放单次效果音
        /// </summary>
        /// <param name="soundEnum"></param>
        public void playOneShotSound(SoundEnum soundEnum)
        {
            // All one-shots share one source, so stopOneShotSound silences every one-shot started
            // here.
            playSound(soundEnum, audioSource_oneShot, VolumeScale, false, true);
        }

        /// <summary>
        /// 播放指定音量的单次音效，播放完成后会自动销毁音源
        /// </summary>
        /// <param name="soundEnum"></param>
        public void playOneShotSoundIdentifyVolume(SoundEnum soundEnum, float volume)
        {
            AudioSource audioSource = null;
            InitAudioSource(ref audioSource);
            // The clip is read straight from audios by enum value. The temporary source is
            // destroyed one second after the clip's length, e.g. 4 seconds for a 3-second clip.
            AudioClip clip = audios[(int)soundEnum];
            playSound(clip, audioSource, volume, false, true);
            UnityEngine.Object.Destroy(audioSource.gameObject, clip.length + 1);
        }

        /// <summary>
        /// 播放循环音效
        /// </summary>
        /// <param name="soundEnum"></param>
        public void playLoopSound(SoundEnum soundEnum,float volume=1f)
        {
            AudioSource audioSource = null;
            // Reuses the source stored for this enum, so replaying a looping sound restarts it on
            // the same source instead of layering a second copy.
            if (!loopAudioSources.ContainsKey(soundEnum))
            {
                InitAudioSource(ref audioSource);
                loopAudioSources[soundEnum] = audioSource;
            }
            else
            {
                audioSource = loopAudioSources[soundEnum];
            }
            AudioClip clip = audios[(int)soundEnum];
            playSound(clip, audioSource, volume, true, false);
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="soundEnum"></param>
        public void playSound(SoundEnum soundEnum, AudioSource audioSource, float volume, bool isLoop, bool isOneShot)
        {
            int id = (int)soundEnum;
            // Out-of-range enum values are ignored here, while playOneShotSoundIdentifyVolume and
            // playLoopSound index audios directly.
            if (id < 0 || id >= audios.Length)
            {
                return;
            }
            AudioClip clip = audios[id];
            playSound(clip, audioSource, volume, isLoop, isOneShot);
        }

        public void playSound(AudioClip clip, AudioSource audioSource, float volume, bool isLoop, bool isOneShot)
        {
            // A one-shot plays only when sound is enabled; every other sound takes the Play path
            // below, which EnableMusic controls.
            if (isOneShot && EnableSound)
            {
                audioSource.volume = volume;
                audioSource.PlayOneShot(clip);
                return;
            }
            if (!isOneShot && EnableMusic && audioSource != null)
            {
                audioSource.volume = volume;
                audioSource.clip = clip;
                audioSource.loop = isLoop;
                audioSource.playOnAwake = false;
                audioSource.Play();
            }
        }

        #endregion

        #region 终止声音

        /// <summary>
        /// 终止所有声音
        /// </summary>
        public void stopAllSound()
        {
            // Stops background, one-shot and loop sources; temporary sources from
            // playOneShotSoundIdentifyVolume are not tracked and keep playing.
            stopBGSound();
            stopOneShotSound();
            stopAllLoopSound();
        }

        /// <summary>
        /// 终止背景声音
        /// </summary>
        public void stopBGSound()
        {
            if (audioSource_bg.isPlaying)
            {
                audioSource_bg.Stop();
            }
        }

        /// <summary>
        /// 终止单次声音
        /// </summary>
        public void stopOneShotSound()
        {
            if (audioSource_oneShot.isPlaying)
            {
                audioSource_oneShot.Stop();
            }
        }

        public void stopLoopSound(SoundEnum soundEnum)
        {
            if (loopAudioSources.ContainsKey(soundEnum))
            {
                // Stops the source but keeps it in the dictionary, so the next playLoopSound for
                // this enum reuses it.
                loopAudioSources[soundEnum].Stop();
            }
        }

        public void stopAllLoopSound()
        {
            foreach (AudioSource audioSource in loopAudioSources.Values)
            {
                if (audioSource != null)
                {
                    audioSource.Stop();
                }
            }
        }

        #endregion

        #region 静音 & 恢复音量

        /// <summary>
        /// Updates only the two shared sources and the stored scale; later playBgSound and
        /// playOneShotSound calls multiply by the new scale.
        /// </summary>
        public void setVolume(float volume)
        {
            audioSource_bg.volume = volume;
            audioSource_oneShot.volume = volume;
            volumeScale = volume;
        }

        #endregion

        #region 关闭声音开关

        public void closeSound()
        {
            // Writes the field directly so that the EnableMusic setter is not re-entered.
            enableMusic = false;
            stopAllSound();
        }

        public void openSound()
        {
            enableMusic = true;
            // Replays whatever clip the background source last held.
            audioSource_bg.Play();
        }
        #endregion


        private AudioSource createAudioSource()
        {
            // Each call adds a new GameObject to the scene; InitAudioSource then reparents it
            // under the manager.
            GameObject objeclip2D = new GameObject("audiosource");
            AudioSource audioSource = objeclip2D.AddComponent<AudioSource>();//将音频资源添加到此GameObject组件中

            return audioSource;
        }
    }
}
