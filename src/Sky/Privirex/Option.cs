/*
 * Applies global runtime settings and handles the Escape key, which Unity also reports for the
 * Android back button. Awake sets file logging, vsync and frame rate; Start starts Umeng analytics
 * with the log flag; Update sends each Escape press to ProcessEscapeAction. That method acts only
 * when no PopupTip is open, and then either backs out of a view, asks the Android side to quit, or
 * shows a quit confirmation.
 */
using UnityEngine;
using Sky.Privirex;


namespace Sky.Privirex
{
    public class Option : MonoBehaviour
    {


        public static bool Lua = true;
        public static bool PrototDes = true;
        public static bool Log2FileDebug = false;
        public static bool Debug = false;
        public static bool LogDebug = false;
        public static bool TestDebug = false;

        public static bool ThirdLoginDebug = false;

        public static string WXID="YOUR_WX_ID";
        public static string WXname="yangyang";

        public int targetFrameRate = 60;
        public int vSyncCount = 0;

        void Awake()
        {

            QFramework.QSingleton<QFramework.QLog>.Instance.enable = Log2FileDebug;
            // With vSyncCount at 0 the frame rate is limited by targetFrameRate rather than by the
            // display refresh.
            QualitySettings.vSyncCount = vSyncCount;
            Application.targetFrameRate = targetFrameRate;
        }

        void Start()
        {
            Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", AndroidInterFace.umeng);
            Umeng.Analytics.SetLogEnabled(LogDebug);
        }
        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))              
            {
                ProcessEscapeAction();                
            }
        }


        PopupTip poptip;
        /// <summary>
        /// 处理esc按键退出功能
        /// </summary>
        private void ProcessEscapeAction() {

            UnityEngine.Debug.Log("View Manager depth => " + ViewManager.GetViewDepth() + ", Not Delegate View depth => " + IView.NotDelegateViewCount() + ", PopupTip depth => " + PopupTip.PopupTipCount());
            if (PopupTip.PopupTipCount() == 0)
            {
                if (gameManager.GetInstance() == null)
                {
                    // At the root, with no view stacked and no non-delegate view open, Escape
                    // means quit.
                    if (ViewManager.GetViewDepth() == 0 && IView.NotDelegateViewCount() == 0)
                    {
                        // A showExit value of "false" hands quitting to the Android side instead
                        // of the in-game prompt.
                        if (AndroidInterFace.showExit == "false") {
                            AndroidInterFace.callAndroid ("doSDKQuit");
                            return;
                        }

                        var rootPanel = GameObject.FindGameObjectWithTag("rootPanel");
                        // The popup is created once and kept; later presses only raise its depth
                        // again.
                        if (poptip == null)
                        {
                            poptip = PopupTip.Show(rootPanel, "提示", "是否退出游戏？",
                                "确定", "取消", ExitGame, null);
                            poptip.GetComponent<UIPanel>().depth = 101;
                        }
                        else
                        {
                            poptip.resetDepth();
                        }

                    }
                        
                    else if (IView.NotDelegateViewCount() == 0)
                    {
                        UICamera.currentTouch = null;
                        UICamera.hoveredObject = null;
                        ViewManager.BackView();
                    }

                }
                else
                {
                    var game = gameManager.GetInstance();
                    // During a match Escape only goes back from the balance screen of the over
                    // view, and only with no non-delegate view open.
                    if (game.overView != null && game.overView.Fsm != null && game.overView.Fsm.State == OverStates.BALANCE && IView.NotDelegateViewCount() == 0)
                    {
                        UICamera.currentTouch = null;
                        UICamera.hoveredObject = null;
                        ViewManager.BackView();
                    }
                }
            }

        }

        void ExitGame()
        {
            Application.Quit();
        }        

    }
}
