// Replacement for the game's missing SceneLoadManager: loads a scene asynchronously behind the "SceneLoading" view, on the persistent "ctrl" object.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Sky.Privirex
{
    public class SceneLoadManager : MonoBehaviour
    {
        public static SceneLoadManager Instance { get; private set; }

        void Awake()
        {
            Instance = this;
        }

        public void LoadSceneAsync(string scene, Action callBack)
        {
            StartCoroutine(LoadScene(scene, callBack));
        }

        IEnumerator LoadScene(string scene, Action callBack)
        {
            LoadingHandler loading = LoadingHandler.Instance;
            loading.Show();
            yield return SceneManager.LoadSceneAsync(scene);
            if (callBack != null)
                callBack();
            // The callback may have destroyed "ctrl" and the overlay with it (NetWorkManager.replay).
            if (loading)
                loading.Out();
        }
    }
}
