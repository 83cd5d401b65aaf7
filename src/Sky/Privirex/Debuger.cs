/*
 * Static wrappers around Unity's Debug.Log, LogError and LogWarning that print only while
 * Option.LogDebug is true, so every level, errors included, is silenced when it is false. Each
 * one-argument overload forwards to its two-argument form with a null context.
 */
using System;
using UnityEngine;

namespace Sky.Privirex
{
    public class Debuger
    {

        public static void Log(object message)
        {
            Log(message, null);
        }

        /// <summary>
        /// Logs a message to the Unity Console.
        /// </summary>
        /// <param name="message">Debug message.</param>
        /// <param name="context">Object to which the message applies.</param>
        public static void Log(object message, UnityEngine.Object context)
        {
            // The flag is checked on each call, so changing Option.LogDebug at runtime takes
            // effect from the next message.
            if (Option.LogDebug)
            {
                Debug.Log(message, context);
            }
        }

        public static void LogError(object message)
        {
            LogError(message, null);
        }

        public static void LogError(object message, UnityEngine.Object context)
        {
            if (Option.LogDebug)
            {
                Debug.LogError(message, context);
            }
        }

        public static void LogWarning(object message)
        {
            LogWarning(message, null);
        }

        public static void LogWarning(object message, UnityEngine.Object context)
        {
            if (Option.LogDebug)
            {
                Debug.LogWarning(message, context);
            }
        }
    }
}
