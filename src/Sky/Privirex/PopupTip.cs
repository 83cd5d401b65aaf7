/*
 * Builds modal tip popups from a pooled prefab and routes their button clicks to caller callbacks.
 * The static Show overloads create an instance through InitNewIns, which counts open popups and
 * gives each a panel depth one above the last. The overloads then fill in the texts, choose which
 * buttons appear and where, and parent the popup. ShowMessage and ShowTime reconfigure an existing
 * instance instead. Out reverses the counters, clears the callbacks and destroys the object, and
 * each click handler calls it when autoFree is set.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
    /// <summary>
    /// 弹窗提示信息
    /// </summary>
    public class PopupTip : IView
    {
        public static readonly string PrefabName = "PopupTip";
        /// <summary>
        /// This counts open popups. InitNewIns raises it and Out lowers it, and it can also be
        /// overwritten through PopNum. When it is zero, the next popup restarts depth at 50.
        /// </summary>
        private static int popNum;
        /// <summary>
        /// This is the next panel depth to hand out. It is post-incremented per popup and
        /// decremented in Out, so popups opened later draw above earlier ones.
        /// </summary>
        private static int depth = 50;

        /// <summary>
        /// When true, any button click closes the popup after running its callback.
        /// </summary>
        private bool autoFree;

        private UILabel lbl_title;
        private UILabel lbl_content;
        private UILabel lbl_confirm;
        private UILabel lbl_cancel;

        private UIButton btn_confirm;
        private UIButton btn_cancel;
        private UIButton btn_exit;
        private UILabel lbl_time;

        private Action action_confirm;
        private Action action_cancel;
        private Action action_close;
        /// <summary>
        /// Seconds left for resetTime's countdown, 10 by default.
        /// </summary>
        public int time;

        public static int PopNum
        {
            set
            {
                popNum = value;
            }
        }

        public static int PopupTipCount()
        {
            return popNum;
        }

        public PopupTip()
        {
            autoFree = true;
            time = 10;
        }

        protected override void Awake()
        {
            base.Awake();

            // These child paths are fixed by the prefab. A missing child makes FindChild return
            // null, and the GetComponent call here then throws.
            lbl_title = this.transform.FindChild("Content/lbl_title").GetComponent<UILabel>();
            lbl_content = this.transform.FindChild("Content/lbl_content").GetComponent<UILabel>();

            btn_confirm = this.transform.FindChild("btn_confirm").GetComponent<UIButton>();
            btn_cancel = this.transform.FindChild("btn_cancel").GetComponent<UIButton>();
            btn_exit = this.transform.FindChild("btn_exit").GetComponent<UIButton>();

            lbl_confirm = btn_confirm.transform.Find("Label").GetComponent<UILabel>();
            lbl_cancel = btn_cancel.transform.Find("Label").GetComponent<UILabel>();

            lbl_time = this.transform.FindChild("Content/lbl_time").GetComponent<UILabel>();


        }

        public void onClickConfirmBtn()
        {
            // The callback runs before Out, so it still sees the popup alive and its counters
            // unchanged.
            if (action_confirm != null)
            {
                action_confirm();
            }
            if (autoFree)
            {
                Out();
            }
        }

        public void onClickCancelBtn()
        {
            if (action_cancel != null)
            {
                action_cancel();
            }
            if (autoFree)
            {
                Out();
            }
        }

        public void onClickCloseBtn()
        {
            if (action_close != null)
            {
                action_close();
            }
            if (autoFree)
            {
                Out();
            }
        }


        public static PopupTip InitNewIns()
        {
            // Without a Root, null is passed as the parent transform.
            Transform rootTs = IView.Root != null ? IView.Root.transform : null;
            GameObject invokeObj = MemoryPool.InstantiateObj(PrefabName, rootTs);
            PopupTip pp = null;
            if (invokeObj != null)
            {
                pp = invokeObj.GetComponent<PopupTip>();
                // Depth restarts at 50 only when no popup is open. Opening three gives depths 50,
                // 51 and 52. Closing all of them brings depth back to 50.
                if (popNum == 0)
                {
                    depth = 50;
                }
                popNum++;

                pp.resetDepth();
            }
            return pp;
        }

        public void resetDepth()
        {
            // Assigns the current depth and then advances it, so the next popup gets one higher.
            this.GetComponent<UIPanel>().depth = depth++;
        }

        /// <summary>
        /// Shows the remaining count and, while time is above zero, reschedules itself by method
        /// name after one second. Starting from 10, it shows 10, 9 and so on down to 0, then hides
        /// the label and closes on the 0 call. Renaming the method breaks the Invoke.
        /// </summary>
        public void resetTime()
        {
            lbl_time.text = time+"";
            if (time > 0)
            {
                time--;
                Invoke("resetTime", 1f);
            }
            else
            {
                lbl_time.transform.gameObject.SetActive(false);
                Out();
            }
        }

        IEnumerator load()
        {
            yield return new WaitForSeconds(2);
        }

        /// <summary>
        /// 显示倒计时内容
        /// </summary>
        /// <param name="free"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        public void ShowTime(bool free, string title, string content)
        {
            // Reconfigures this instance as a countdown with no buttons. It only sets the label to
            // 10, and resetTime is what counts and closes.
            GameObject obj = IView.Root.gameObject;
            if (string.IsNullOrEmpty(title))
                title = "提示";
            // Empty content leaves the popup unchanged.
            if (string.IsNullOrEmpty(content))
                return;

            lbl_title.text = title;
            lbl_title.gameObject.SetActive(true);

            // With every button hidden, free has no click to act on, and closing comes from
            // resetTime's Out.
            this.autoFree = free;

            lbl_content.text = content;

            btn_exit.gameObject.SetActive(false);
            btn_cancel.gameObject.SetActive(false);
            btn_confirm.gameObject.SetActive(false);

            this.transform.SetParent(obj.transform);
            Vector3 po = Vector3.zero;
            // Under the main camera, the popup is placed as far along local z as the camera sits
            // from its own parent, putting it in front of the camera.
            if (obj == Camera.main.gameObject)
            {
                po.z = Mathf.Abs(Camera.main.transform.localPosition.z);
            }
            this.transform.localPosition = po;
            this.transform.localScale = Vector3.one;

            lbl_time.text = "10";
            lbl_time.transform.gameObject.SetActive(true);
            SetActive(true);
        }

        /// <summary>
        /// Reconfigures this instance as a message with a single centred confirm button and a close
        /// button. It always frees on click and drops any earlier cancel or close callbacks.
        /// </summary>
        public void ShowMessage(string title, string content, Action confirm = null)
        {
            GameObject obj = IView.Root.gameObject;
            if (string.IsNullOrEmpty(title))
                title = "提示";
            if (string.IsNullOrEmpty(content))
                return;

            lbl_title.text = title;
            lbl_title.gameObject.SetActive(true);

            this.autoFree = true;

            lbl_content.text = content;

            btn_exit.gameObject.SetActive(true);

            btn_cancel.gameObject.SetActive(false);
            btn_confirm.gameObject.SetActive(true);

            btn_confirm.transform.localPosition = Vector2.zero;
            lbl_confirm.text = "确认";

            action_confirm = confirm;
            action_cancel = null;
            action_close = null;

            this.transform.SetParent(obj.transform);
            Vector3 po = Vector3.zero;
            if (obj == Camera.main.gameObject)
            {
                po.z = Mathf.Abs(Camera.main.transform.localPosition.z);
            }
            this.transform.localPosition = po;
            this.transform.localScale = Vector3.one;

            lbl_time.transform.gameObject.SetActive(false);
            SetActive(true);
        }

        /// <summary>
        /// 在主界面弹窗
        /// </summary>
        public static PopupTip ShowInRoot(string title, string content,
            string btn_confirm = "确定",
            string btn_cancel = "取消",
            Action action_confirm = null,
            Action action_cancel = null,
            bool showClose = true,
            Action action_close = null)
        {
            // Same as Show with autoFree set to true, parented under the shared Root.
            return PopupTip.Show(true, IView.Root.gameObject, title, content, btn_confirm, btn_cancel, action_confirm, action_cancel,showClose,action_close);
        }

        public static PopupTip Show(GameObject Parent,
            string title, string content,
            string btn_confirm = "确定",
            string btn_cancel = "取消",
            Action action_confirm = null,
            Action action_cancel = null,
            bool showClose = true,
            Action action_close = null)
        {
            return PopupTip.Show(true, Parent, title, content, btn_confirm, btn_cancel, action_confirm, action_cancel, showClose, action_close);
        }

        /// <summary>
        /// Creates, counts and configures a new popup. It returns null when Parent is null, when no
        /// instance could be spawned, or when content is empty.
        /// </summary>
        public static PopupTip Show(Boolean autoFree,GameObject Parent,
            string title, string content, 
            string btn_confirm = "确定",
            string btn_cancel = "取消",
            Action action_confirm = null,
            Action action_cancel = null,
            bool showClose = true,
            Action action_close = null)
        {
            if (Parent == null)
                return null;
            PopupTip pp = PopupTip.InitNewIns();
            if (pp == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(title))
                title = "提示";
            // The countdown label is hidden here because only ShowTime uses it.
            pp.lbl_time.transform.gameObject.SetActive(false);
            if (string.IsNullOrEmpty(content))
                return null;

            if (string.IsNullOrEmpty(title))
            {
                pp.lbl_title.gameObject.SetActive(false);
            }
            else
            {
                pp.lbl_title.text = title;
                pp.lbl_title.gameObject.SetActive(true);
            }

            pp.autoFree = autoFree;

            pp.lbl_content.text = content;
            pp.btn_exit.gameObject.SetActive(showClose);
            // If exactly one button label is given, only that button shows, centred at y -65. If
            // neither is given, a single confirm button shows with a localized text. If both are
            // given, confirm moves to x -200 and cancel to x 200 at the prefab's y, and cancel is
            // re-skinned blue.
            if (string.IsNullOrEmpty(btn_confirm) || string.IsNullOrEmpty(btn_cancel))
            {
                if (!string.IsNullOrEmpty(btn_confirm))
                {
                    pp.btn_confirm.transform.localPosition = new Vector3(0, -65, 0);
                    pp.btn_confirm.gameObject.SetActive(true);
                    pp.btn_cancel.gameObject.SetActive(false); 
                    pp.lbl_confirm.text = btn_confirm;
                }
                else if (!string.IsNullOrEmpty(btn_cancel))
                {
                    pp.btn_cancel.transform.localPosition = new Vector3(0, -65, 0);
                    pp.btn_cancel.gameObject.SetActive(true);
                    pp.btn_confirm.gameObject.SetActive(false);
                    pp.lbl_cancel.text = btn_cancel;
                }
                else
                {
                    pp.btn_confirm.transform.localPosition = new Vector3(0, -65, 0);
                    pp.btn_cancel.gameObject.SetActive(false);
                    pp.btn_confirm.gameObject.SetActive(true);
                    pp.lbl_confirm.text = localization.getValue(36);
                }
            }
            else
            {
                Vector2 po = pp.btn_confirm.transform.localPosition;
                po.x = -200f;
                pp.btn_confirm.transform.localPosition = po;
                po.x = 200f;
                pp.btn_cancel.transform.localPosition = po;
                pp.btn_cancel.GetComponent<UISprite>().spriteName = "icon_btn_blue";

                pp.btn_cancel.gameObject.SetActive(true);
                pp.btn_confirm.gameObject.SetActive(true);

                pp.lbl_confirm.text = btn_confirm;
                pp.lbl_cancel.text = btn_cancel;
            }
            
            pp.action_confirm = action_confirm;
            pp.action_cancel = action_cancel;
            pp.action_close = action_close;

            pp.transform.SetParent(Parent.transform);
            // The popup sits 82 units below its parent's origin.
            Vector3 pos = new Vector3(0f, -82, 0f);
            if (Parent == Camera.main.gameObject)
            {
                pos.z = Mathf.Abs(Camera.main.transform.localPosition.z);
            }
            pp.transform.localPosition = pos;
            pp.transform.localScale = Vector3.one;

            pp.SetActive(true);
            return pp;
        }

        public void Out()
        {
            // Reverses the counters InitNewIns raised, so the next popup reuses this depth slot.
            depth--;
            popNum--;

            // Callbacks are cleared so they cannot fire once the popup is gone.
            action_confirm = null;
            action_cancel = null;
            action_close = null;

            SetActive(false);
            GameObject.Destroy(this.gameObject);
        }
    }
}
