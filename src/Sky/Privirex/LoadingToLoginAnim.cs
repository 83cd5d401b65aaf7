/*
 * Plays the transition from loading to login. Start starts the background music, drives the car
 * tween forward and fades car_bg out in parallel. When the car tween ends, a coroutine widens the
 * panel's clip region each frame, and when it is fully open the login tween plays.
 */
using UnityEngine;
using System.Collections;

namespace Sky.Privirex
{

    public class LoadingToLoginAnim : MonoBehaviour
    {
        public UIPanel panel;
        public UIPlayTween Login;
        public TweenPosition tp_car;
        public GameObject car_bg;
        private float sec = 0.5f;

        /// <summary>
        /// Target width and height of the clip region once the mask is fully open.
        /// </summary>
        private float maxRegion = 8000f;
        void Start()
        {
            Debuger.LogError("LoadingToLoginAnim Start");
            SoundManager.Instance.playBgSound(SoundManager.SoundEnum.main, 0.4f);
            tp_car.onFinished.Clear();
            tp_car.onFinished.Add(new EventDelegate(() =>
                {
                    StartCoroutine(StartOpenMask());
                    
                }));
            tp_car.enabled = true;
            tp_car.PlayForward();
            TweenAlpha.Begin(car_bg, 1.2f, 0f);
        }

        IEnumerator StartOpenMask() {
            float t1 = Time.time;
            float st = this.panel.baseClipRegion.z;
            yield return new WaitForEndOfFrame();
            while (true)
            {
                Vector4 v = this.panel.baseClipRegion;
                // Shadows the field and holds the elapsed fraction; Lerp clamps it, so with a
                // start width of 400 it gives 4200 at 0.25 s and 8000 from 0.5 s on.
                float sec = (Time.time - t1) / this.sec;
                float val = Mathf.Lerp(st, maxRegion, sec);
                v.z = val;
                // Width and height are set to the same value, so the mask opens as a square.
                v.w = val;
                this.panel.baseClipRegion = v;
                if (sec >= 1)
                {
                    Debuger.LogError("LoadingToLoginAnim StartOpenMask");
                    OnOpenMaskEnd();
                    break;
                }
                yield return new WaitForEndOfFrame();
            }
        }


        public void OnOpenMaskEnd()
        {
            Debuger.LogError("LoadingToLoginAnim OnOpenMaskEnd");
            Login.Play(true);
        }
    }
}
