/*
 * Wraps Unity PlayerPrefs with per-user keys and change listeners. setVal and getVal prefix every
 * key except the music and sound switches with the current user id and a '#', so each user keeps
 * separate values on the same device. Listeners are registered per key and are called with the key
 * after setVal, DeleteKey or DeleteAll. Values can only be int, float or string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace Sky.Privirex
{
    public class PlayerPrefsManager
    {
        /// <summary>
        /// 音乐设置
        /// </summary>
        public const string SETTING_MUSIC_SWITCH = "SETTING_MUSIC_SWITCH";
        /// <summary>
        /// 音效设置
        /// </summary>
        public const string SETTING_SOUND_SWITCH = "SETTING_SOUND_SWITCH";

        /// <summary>
        /// Holds the listeners for each key and is created on first use. A key is removed once its
        /// last listener is removed.
        /// </summary>
        private static Dictionary<string, Action<string>> Notify;

        public static void RegisterNotify(string key,Action<string> action)
        {
            if (Notify == null)
            {
                Notify = new Dictionary<string, Action<string>>();
            }
            if (!Notify.ContainsKey(key))
            {
                Notify.Add(key,action);
            }
            else
            {
                // The same delegate is added only once per key, so registering it again does not
                // make it fire twice.
                if (Array.IndexOf(Notify[key].GetInvocationList(), action) < 0)
                {

                    Notify[key] += action;
                }
            }
        }

        public static void RemoveNotify(string key, Action<string> action)
        {
            if (Notify == null)
            {
                Notify = new Dictionary<string, Action<string>>();
            }
            if (Notify.ContainsKey(key))
            {
                // Removing a delegate that was never added does nothing.
                if (Array.IndexOf(Notify[key].GetInvocationList(), action) >= 0)
                {

                    Notify[key] -= action;
                    if (Notify[key] == null)
                    {
                        Notify.Remove(key);
                    }
                }
            }
        }
        /// <summary>
        /// Listeners receive the changed key as their argument.
        /// </summary>
        private static void Dispach(string key)
        {
            if (Notify != null && Notify.ContainsKey(key))
            {
                if(Notify[key] !=null)
                    Notify[key](key);
            }
        }
        /// <summary>
        /// 设置
        /// </summary>
        public static void setVal<T>(string key, T val)
        {
            Type type = typeof(T);
            if (!key.Equals(SETTING_MUSIC_SWITCH) && !key.Equals(SETTING_SOUND_SWITCH))
            {
                // For example, user id 42 and key LEVEL give 42#LEVEL.
                key = NetworkGameData.Users.userId + "#" + key;
            }
            if (type == typeof(int))
            {
                PlayerPrefs.SetInt(key, (int)(object)val);
            }else if (type == typeof(float))
            {
                PlayerPrefs.SetFloat(key, (float)(object)val);
            }
            else if (type == typeof(string))
            {
                PlayerPrefs.SetString(key, val as string);
            }
            else
            {
                // Any other type throws before anything is stored or any listener is called.
                throw new Exception("Type Error When Set PlayerPrefs");
            }
            // Runs with the prefixed key, so a listener for a per-user value must be registered
            // under the prefixed form.
            Dispach(key);
        }

        /// <summary>
        /// 读取
        /// </summary>
        public static T getVal<T>(string key,T defaultVal)
        {
            Type type = typeof(T);

            // Uses the same prefixing as setVal, so reads find what setVal wrote.
            if (!key.Equals(SETTING_MUSIC_SWITCH) && !key.Equals(SETTING_SOUND_SWITCH))
            {
                key = NetworkGameData.Users.userId + "#" + key;
            }

            if (type == typeof(int))
            {
                return (T)(object)PlayerPrefs.GetInt(key, (int)(object)defaultVal);
            }
            else if (type == typeof(float))
            {
                return (T)(object)PlayerPrefs.GetFloat(key, (float)(object)defaultVal);
            }
            else if (type == typeof(string))
            {
                return (T)(object)PlayerPrefs.GetString(key, defaultVal as string);
            }
            else
            {
                // Any other type returns default(T) without reading PlayerPrefs.
                return default(T);
            }
            
        }



        /// <summary>
        /// Unlike setVal and getVal, this uses the key as given, with no user prefix.
        /// </summary>
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(key);
            Dispach(key);
        }

        /// <summary>
        /// Calls the listeners for every registered key, whether or not that key had a value.
        /// </summary>
        public static void DeleteAll()
        {
            PlayerPrefs.DeleteAll();
            if (Notify == null)
            {
                return;
            }
            foreach (var item in Notify)
            {
                if (Notify[item.Key] != null)
                {
                    Notify[item.Key](item.Key);
                }
            }
        }

        /// <summary>
        /// Writes pending changes to disk; otherwise PlayerPrefs saves when the application quits.
        /// </summary>
        public static void Save()
        {
            PlayerPrefs.Save();
        }
    }
}
