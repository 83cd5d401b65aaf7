/*
 * Controls a menu entry's red-point badge and its text bubble. Awake looks up the child widgets by
 * path. The badge shows an optional count. The bubble shows a title and shortened content, then
 * fades out through a coroutine that counts waitSec down. Callbacks run when the bubble hides or
 * is clicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using XLua;
namespace Sky.Privirex
{
    [Hotfix]
    [LuaCallCSharp]
    public class IMenu : MonoBehaviour
    {
        private UISprite icon_readPoint;
        private UILabel lbl_name;

        private UISprite bubble_icon;
        private UILabel lbl_bubble_title;
        private UILabel lbl_bubble_content;

        private UILabel lbl_redPointNum;

        private UIButton btn;

        public Action bubbleNotify;
        /// <summary>
        /// Seconds left before the bubble hides; a value above zero means a HideBubble coroutine is
        /// counting down.
        /// </summary>
        private float waitSec = 0f;

        /// <summary>
        /// The "redpoint" and "redpoint/lbl_num" children are required, since GetComponent is
        /// called directly on their Find results; the "bubble" subtree is optional and leaves its
        /// fields null when absent.
        /// </summary>
        protected virtual void Awake()
        {
            icon_readPoint = transform.Find("redpoint").GetComponent<UISprite>();
            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            if (transform.Find("bubble") != null) {
                bubble_icon = transform.Find("bubble").GetComponent<UISprite>();
                lbl_bubble_title = transform.Find("bubble/lbl_title").GetComponent<UILabel>();
                lbl_bubble_content = transform.Find("bubble/lbl_content").GetComponent<UILabel>();
            }
            lbl_redPointNum = transform.Find("redpoint/lbl_num").GetComponent<UILabel>();
            btn = transform.GetComponent<UIButton>();
        }

        /// <summary>
        /// With no num, the dot shows without a number; 150 shows "99+", 5 shows "5", and 0 hides
        /// the number but keeps the dot.
        /// </summary>
        public void ShowRedPoint(int? num = null)
        {
            if (icon_readPoint != null && num.HasValue)
            {
                lbl_redPointNum.text = ((num.HasValue && num.Value > 99) ? "99+" : num.ToString());
                lbl_redPointNum.gameObject.SetActive(num.HasValue && num.Value > 0);
            }
            else
            {
                lbl_redPointNum.gameObject.SetActive(false);
            }
            icon_readPoint.gameObject.SetActive(true);
        }

        public void ShowBubble(string title ,string content, Action hideCallBack = null ,bool hide = true)
        {
            if (lbl_bubble_content != null)
            {
                if (lbl_bubble_title != null)
                {
                    lbl_bubble_title.text = title;
                }
                // Content of up to 8 characters is shown whole; longer text keeps its first 7
                // characters plus "...", so 9 characters become 7 and an ellipsis.
                if (content.Length <= 8)
                {
                    lbl_bubble_content.text = content;
                }
                else {
                    lbl_bubble_content.text = content.Substring(0, 7) + "...";
                }
               
                bubble_icon.gameObject.SetActive(true);
                bubble_icon.alpha = 1F;
                // A running countdown is only pushed back to 5 seconds, so no second coroutine
                // starts and this call's hideCallBack is not used; with hide false and no
                // countdown running, the bubble stays until it is hidden elsewhere.
                if (waitSec > 0) {
                    waitSec = 5F;
                } else if (hide) {
                    waitSec = 5F;
                    StartCoroutine(HideBubble(hideCallBack));
                }
                
            }
        }

        public void HideBubbleNew(Action hideCallBack = null) {
            StartCoroutine(HideBubble(hideCallBack));
        }

        /// <summary>
        /// During a countdown, zeroing waitSec lets the coroutine hide the bubble on its next step
        /// and run its callback; otherwise the bubble is hidden at once.
        /// </summary>
        public void HideBubbleSelf() {
            if (waitSec > 0) {
                waitSec = 0F;
            } else {
                bubble_icon.gameObject.SetActive(false);
            }
        }

        private IEnumerator HideBubble(Action hideCallBack )
        {
            while (true)
            {
                yield return new WaitForEndOfFrame();
                waitSec -= Time.deltaTime;
                // Alpha stays at 1 until the last second, then fades linearly; at 0.4 seconds left
                // the alpha is 0.4.
                bubble_icon.alpha = Mathf.Clamp(waitSec,0F,1F);
                if (waitSec <= 0F)
                {
                    bubble_icon.gameObject.SetActive(false);
                    if (hideCallBack != null)
                    {
                        hideCallBack();
                    }
                   
                    break;
                }
            }
        }

        

        public void HideRedPoint()
        {
            if (icon_readPoint != null)
            {
                icon_readPoint.gameObject.SetActive(false);
            }
        }

        public void onClickBubble() {
            if (bubbleNotify != null) {
                bubbleNotify();
            }
        }
    }
}
