/*
 * Shows a scrolling list of emails as a lazily created singleton view, with EmailCtrl.Instance
 * supplying the data and actions. Awake finds the title, the two spring arrow icons, the scroll
 * view and its wrap content, then hooks row setup and the end of a drag. Enter and Exit hand
 * control to the controller, and setTitle, setWrapLimit and refreshEmailList let it fill the list.
 * When the wrap content lays out a row, InitEmailItemMsgFunc gives that row an IMsg component and
 * passes it to the controller with the row's real index.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class EmailView:IView
    {
        public static readonly string PrefabName = "EmailView";
        private static EmailView instance;
        public static EmailView Instance
        {
            get
            {
                // The view is created from the prefab named by PrefabName on first access, and
                // later calls return the cached view.
                if (instance == null)
                    instance = InitInstance<EmailView>(PrefabName, null);
                return instance;
            }
        }

        /// <summary>
        /// No reference is stored; each use reads the controller's own singleton.
        /// </summary>
        private EmailCtrl ctrl
        {
            get
            {
                return EmailCtrl.Instance;
            }
        }

        private UILabel lbl_title;
        private UIScrollView SV;
        private UIWrapContent wrap;
        private GameObject backSpring_icon;
        private GameObject forwardSpring_icon;

        protected override void Awake()
        {
            base.Awake();
            
            lbl_title = transform.Find("em_title").GetComponent<UILabel>();
            backSpring_icon = transform.Find("springback").gameObject;
            forwardSpring_icon = transform.Find("springforward").gameObject;
            
            // The wrap content is looked up under the scroll view, so Awake must run before
            // setWrapLimit or refreshEmailList can work.
            SV = transform.GetComponentInChildren<UIScrollView>();
            wrap = SV.GetComponentInChildren<UIWrapContent>();
            wrap.onInitializeItem = InitEmailItemMsgFunc;
            SV.onDragFinished = setSpringIconStatu;
        }

        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();
        }

        public override void Exit()
        {
            base.Exit();
            ctrl.OutView();
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Out()
        {
            gameObject.SetActive(false);
        }

        public void InitView()
        {
            SV.ResetPosition();
            setSpringIconStatu();
        }

        public void onClickAllReceive()
        {
            ctrl.AllReceive();
        }

        public void setTitle(string title)
        {
            lbl_title.text = title;
        }

        public void setWrapLimit(int min, int max)
        {
            wrap.minIndex = min;
            wrap.maxIndex = max;
        }

        public void refreshEmailList()
        {
            wrap.RefreshChildData();
        }

        /// <summary>
        /// realIndex is the row's position in the data, not the recycled child slot. A missing
        /// EmailItemMsg is added only once per row object, and later refreshes reuse it.
        /// </summary>
        void InitEmailItemMsgFunc(GameObject obj, int index, int realIndex)
        {
            IMsg msg = obj.GetComponent<IMsg>();
            if (msg == null)
            {
                msg = obj.AddComponent<EmailItemMsg>();
            }
            ctrl.setEmailItemMsg(msg, realIndex);
        }

        /// <summary>
        /// Each arrow fades over 0.5 seconds to fully visible (1) when the list can spring that
        /// way, and to transparent (0) otherwise.
        /// </summary>
        void setSpringIconStatu()
        {
            if (wrap.couldSpringBack())
            {
                TweenAlpha.Begin(backSpring_icon, 0.5f, 1);
            }
            else
            {
                TweenAlpha.Begin(backSpring_icon, 0.5f, 0);
            }

            if (wrap.couldSpringForward())
            {
                TweenAlpha.Begin(forwardSpring_icon, 0.5f, 1);
            }
            else
            {
                TweenAlpha.Begin(forwardSpring_icon, 0.5f, 0);
            }
        }

        protected override void DealWithCommonPartScreen()
        {
            base.DealWithCommonPartScreen();
            // The shared title bar's fortune display is hidden on this screen.
            Title.hideFortune();
        }
    }
}
