// Replacement for the game's missing IView, the base of every screen: instances from MemoryPool's prefabs, show/hide, title bar.
using System;
using UnityEngine;

namespace Sky.Privirex
{
    public abstract class IView : MonoBehaviour
    {
        public static readonly string PrefabName = string.Empty;

        private static GameObject root;
        private static int notDelegateViewCount;

        /// <summary>
        /// The UI root that views, popups and fly labels are put under; when unset or destroyed
        /// with its scene, the scene's "UI Root" is taken.
        /// </summary>
        public static GameObject Root
        {
            get
            {
                if (root == null)
                    root = GameObject.Find("UI Root");
                return root;
            }
            set { root = value; }
        }

        public ViewType viewType;
        public bool isAwake;
        public UITweener tween;

        protected TitleHandler Title
        {
            get { return TitleHandler.Instance; }
        }

        /// <summary>
        /// Returns the one live (inactive at first) copy of the prefab, under parent or Root.
        /// </summary>
        public static T InitInstance<T>(string prefabName, Transform parent = null) where T : IView
        {
            GameObject go = MemoryPool.GetObjInstanceForNGUI(prefabName, parent != null ? parent.gameObject : Root);
            if (go == null)
                return null;
            T view = go.GetComponent<T>();
            if (view == null && !typeof(T).IsAbstract)
                view = go.AddComponent<T>();
            return view;
        }

        /// <summary>
        /// Counts the open views that ViewManager does not track; the back key waits for zero.
        /// </summary>
        public static void NotDeletegateViewRetain()
        {
            notDelegateViewCount++;
        }

        public static void NotDeletegateViewRelease()
        {
            notDelegateViewCount--;
        }

        public static void NotDeletegateViewReset()
        {
            notDelegateViewCount = 0;
        }

        public static int NotDelegateViewCount()
        {
            return notDelegateViewCount;
        }

        protected virtual void Awake()
        {
            isAwake = true;
            if (tween == null)
                tween = GetComponent<UITweener>();
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void Update()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public virtual void Enter()
        {
        }

        public virtual void Exit()
        {
        }

        public virtual void Show()
        {
            SetActive(true);
            ShowAnim();
        }

        public virtual void Out()
        {
            OutAnim();
            SetActive(false);
        }

        public virtual void SetActive(bool active)
        {
            gameObject.SetActive(active);
        }

        public virtual void BackView()
        {
            ViewManager.BackView();
        }

        protected virtual void ShowAnim()
        {
            if (tween != null)
            {
                tween.ResetToBeginning();
                tween.PlayForward();
            }
        }

        protected virtual void OutAnim()
        {
        }

        /// <summary>
        /// Sets the title bar for viewType; a levitate view leaves it as the view beneath set it.
        /// </summary>
        protected virtual void DealWithCommonPartScreen()
        {
            if ((viewType & ViewType.levitate) > 0)
                return;
            TitleHandler title = Title;
            title.SetActive(true);
            if ((viewType & ViewType.hideTitle) > 0)
            {
                title.Out();
                return;
            }
            title.Show();
            if ((viewType & ViewType.withFortune) > 0)
                title.showFortune();
            else
                title.hideFortune();
            if ((viewType & ViewType.withHead) > 0)
                title.showHead();
            else
                title.hideHead();
            if ((viewType & ViewType.withBackBtn) > 0)
                title.showBackBtn();
            else
                title.hideBackBtn();
        }

        public void SetViewType(ViewType type)
        {
            viewType = type;
            DealWithCommonPartScreen();
        }

        public void PopupTips(string title, string content, string btnConfirm = null, string btnCancel = null,
            Action onConfirm = null, Action onCancel = null)
        {
            PopupTip.Show(Root, title, content, btnConfirm, btnCancel, onConfirm, onCancel);
        }

        public void ShowFlyLbl(string text)
        {
            FlyLblCtrl.Show(text, Root);
        }
    }
}
