
/*
 * Shows a loading overlay while searching for a game server, shared by nested callers through a
 * retain count. The first Show scales it to the UI root, activates it and fades it in. Each later
 * Show only increments the count. Out decrements the count and fades the overlay out once the
 * count reaches zero, and Out(true) forces the fade out and resets the count whatever its value.
 */
namespace Sky.Privirex
{
    /// <summary>
    /// 读取至搜寻游戏服的画面
    /// </summary>
    public class LoadingHandler : IView
    {
        public static readonly string PrefabName = "SceneLoading";

        /// <summary>
        /// Counts outstanding Show calls: Show, Show, Out leaves 1 and the overlay stays up, and a
        /// second Out reaches 0 and hides it.
        /// </summary>
        int retain = 0;
        private static LoadingHandler instance;
        UnityEngine.Transform uiroot;
        /// <summary>
        /// Looks up the "UI Root" object once and caches its transform.
        /// </summary>
        private  UnityEngine.Transform UIRoot
        {
            get
            {
                if (uiroot == null)
                {
                    uiroot = UnityEngine.GameObject.Find("UI Root").transform;
                }
                return uiroot;
            }          
        }
        public static LoadingHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<LoadingHandler>(PrefabName, UnityEngine.GameObject.Find("ctrl").transform);
                return LoadingHandler.instance;
            }
        }

        TweenAlpha ta;
        protected override void Awake()
        {
            ta = transform.Find("Content").GetComponent<TweenAlpha>();
        }

        public void Show()
        {
            // Only the first Show fades in; nested Show calls just bump the count.
            if (retain == 0)
            {
                transform.localScale = UIRoot.localScale;
                gameObject.SetActive(true);
                ta.onFinished.Clear();
                ta.PlayForward();
            }
            retain++;
        }

        public void Show(EventDelegate.Callback callBack)
        {
            Debuger.LogError("Out " + retain);
            // The callback is attached only on the first Show, so callbacks passed while the
            // overlay is already visible never run, though they still add to the count.
            if (retain == 0)
            {
                transform.localScale = UIRoot.localScale;
                gameObject.SetActive(true);
                ta.onFinished.Clear();
                ta.onFinished.Add(new EventDelegate(callBack));

                ta.PlayForward();
            }
            retain++;
        }

        public void Out(bool forceOut)
        {
            Debuger.LogError("Out " + retain);
            // Fades out and hides the overlay no matter how many Show calls are outstanding, then
            // sets retain to 0 so later Out calls return early.
            if (forceOut)
            {
                // Clearing removes any Show callback so it won't fire when the reverse fade ends;
                // only the deactivation runs.
                ta.onFinished.Clear();
				ta.onFinished.Add(new EventDelegate(() =>
				          {
					gameObject.SetActive(false);
                }));
                if (ta != null)
                {
                    ta.PlayReverse();
                }
                retain = 0;
            }
            else
            {
                Out();
            }
        }

        public void Out()
        {
            Debuger.LogError("Out " + retain);
            // Extra Out calls at zero are ignored, so retain never goes negative.
            if (retain == 0) return;
            retain -= 1;
            if (retain == 0)
            {
                ta.onFinished.Clear();
				ta.onFinished.Add(new EventDelegate(() =>
				          {
				    gameObject.SetActive(false);
				                   }));
                if (ta != null)
                {
                    ta.PlayReverse();
                }
            }
        }
    }
}
