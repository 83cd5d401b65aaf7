/*
 * Handles a press, drag and release gesture over this object. Each frame during play or a guide
 * level, a press that starts on a collider tagged "road" arms the gesture. While the press is
 * held, the attached tweens blink when the pointer ray hits this object's own collider. Releasing
 * over the object calls Click on the linked list, then destroys clone instances.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class HoverRelease : MonoBehaviour
    {

        public list list;
        private string roadtag = "road";
        private bool canPush;
        public TweenColor tcLight;
        public TweenWidth twLight;
        public TweenPosition tpLight;
        private TweenColor tc;
        /// <summary>
        /// tcPlaying is set when a blink starts and cleared only by ButtonBlinkStop; tcStoping
        /// marks a pending delayed stop, so leaving hover schedules that stop just once.
        /// </summary>
        private bool tcPlaying = false;
        private bool tcStoping = false;

        void Awake()
        {
            tc = gameObject.GetComponent<TweenColor>();
        }

        void ButtonHover(bool bHover)
        {
            if (tc == null)
            {
                tc = gameObject.GetComponent<TweenColor>();
            }
            if (bHover && !tcPlaying)
            {
                ButtonBlink();
            }
            if (!bHover && tcPlaying && !tcStoping)
            {
                tcStoping = true;
                // The stop runs one second later; hovering again within that second does not
                // restart the blink, since tcPlaying is still true.
                Invoke("ButtonBlinkStop", 1);
            }
        }

        public void ButtonBlink()
        {
            tcPlaying = true;
            tc.ResetToBeginning();
            tc.PlayForward();

            if (tcLight)
            {
                tcLight.ResetToBeginning();
                tcLight.PlayForward();
            }

            if (twLight)
            {
            }

            if (tpLight)
            {
                tpLight.ResetToBeginning();
                tpLight.PlayForward();
            }
        }

        /// <summary>
        /// Disables and rewinds each tween and clears both flags, so the next hover starts a fresh
        /// blink.
        /// </summary>
        public void ButtonBlinkStop()
        {
            tc.enabled = false;
            tcPlaying = false;
            tc.ResetToBeginning();
            tcStoping = false;

            if (tcLight)
            {
                tcLight.enabled = false;
                tcLight.ResetToBeginning();
            }

            if (twLight)
            {
            }

            if (tpLight)
            {
                tpLight.enabled = false;
                tpLight.ResetToBeginning();
            }
        }

        void Update()
        {
            if (!gameManager.bPlay && !Guide.bGuideLevel)
            {
                return;
            }
            CheckDrop();
        }

        void CheckDrop()
        {
            // && binds tighter than ||, so this is either a single touch that just began or a left
            // mouse press.
            if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Began || Input.GetMouseButtonDown(0))
            {
                Transform rayHit = GetRayHit();

                // A press that hits nothing leaves canPush as it was after the previous press and
                // skips the rest of this frame.
                if (rayHit == null) return;

                canPush = roadtag.Equals(rayHit.tag);
            }

            if (canPush)
            {
                //滑动时判断移动位置是否还在选择区域内
                if (Input.touchCount == 1 || Input.GetMouseButton(0))
                {
                    // GetRayHit returns the hit collider's transform, so this counts as hovering
                    // only when the collider sits on this same GameObject, not on a child.
                    ButtonHover(GetRayHit() == transform);
                }
                else
                {
                    ButtonHover(false);
                }

                if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Ended || Input.GetMouseButtonUp(0))
                {

                    if (GetRayHit() == transform)
                    {
                        this.list.Click();                  
                        if (this.name.Contains("Clone"))
                        {
                            ButtonBlinkStop();
                            Destroy(this.gameObject);
                        }
                    }
                }
            }
        }

        Transform GetRayHit()
        {
            Ray cameraRay;
            RaycastHit hit;
            bool hitCheck;
            if (Input.touchCount > 0)
            {
                cameraRay = UICamera.mainCamera.ScreenPointToRay(Input.GetTouch(0).position);
                hitCheck = Physics.Raycast(cameraRay, out hit);
            }
            else
            {
                cameraRay = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
                hitCheck = Physics.Raycast(cameraRay, out hit);
            }
            // Uses the first touch when any exists, otherwise the mouse, and returns null when the
            // ray hits no collider.
            return hitCheck ? hit.collider.transform : null;
        }

    }

}
