/*
 * Runs a slowing sprite spin as a scene singleton and reports when it stops. stop() lowers the
 * animation rate by one frame per second and calls itself again every 0.1 s. When the rate reaches
 * zero, it shows the head icon from the current match info and calls onRoundEnd. restart() sets
 * the rate back to 24.
 */
using System;
using UnityEngine;

namespace Sky.Privirex
{
    public class matchRound : MonoBehaviour
    {
        private static matchRound instance;
        public Action onRoundEnd;
        private matchRound()
        {
            instance = this;
        }

        public static matchRound GetInstance()
        {
            // If no instance is recorded, it searches the scene. If none is found, it logs an
            // error and returns null.
            if (!instance)
            {
                instance = FindObjectOfType(typeof(matchRound)) as matchRound;
                if (!instance)
                {
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
                }
            }
            return instance;
        }

        void Start()
        {

        }
        void Update()
        {

        }


        public void stop()
        {
            // From 24 fps, stop reschedules itself 24 times, 0.1 s apart, so the spin halts and
            // onRoundEnd runs about 2.4 s after the first call.
            if (gameObject.GetComponent<UISpriteAnimation>().framesPerSecond == 0)
            {
                gameObject.GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(MatchView.Instance.playInfo.headId);
                onRoundEnd();
            }
            else
            {
                gameObject.GetComponent<UISpriteAnimation>().framesPerSecond -= 1;
                Invoke("stop", 0.1f);
            }

        }

        public void restart()
        {
            gameObject.GetComponent<UISpriteAnimation>().framesPerSecond = 24;
        }

    }
}
