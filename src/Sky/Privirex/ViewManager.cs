/*
 * Keeps a static navigation history of ViewInfo entries (scene, view name, view instance, ViewType
 * flags) plus the view currently shown. JumpTo pushes the current view, then either opens the new
 * view in the same scene or loads the target scene asynchronously and opens the view in its
 * callback. BackView pops the history and restores the previous view, treating floating views and
 * entries flagged joinToHistory specially. Awake must run before any static call, since it creates
 * the stack and the initial empty curView.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 视图管理器
    /// </summary>
    public class ViewManager : MonoBehaviour
    {
        /// <summary>
        /// Holds copies of ViewInfo structs, so each entry is a snapshot of curView at the moment
        /// it was pushed.
        /// </summary>
        private static Stack<ViewInfo> ViewStack;
        private static ViewInfo curView;
        private static ViewManager instance;

        public static ViewManager Instance
        {
            get { return instance; }
            private set { instance = value; }
        }

        /// <summary>
        /// As a struct, assigning it copies every field, which is why a popped entry still carries
        /// the view reference it had when it was pushed.
        /// </summary>
        public struct ViewInfo
        {
            public string scene;
            public string name;
            public IView view;
            public ViewType viewType;

            public ViewInfo(string scene, string name, IView view, ViewType viewtype)
            {
                this.scene = scene;
                this.name = name;
                this.view = view;
                this.viewType = viewtype;
            }

            public override string ToString()
            {
                var info = "Scene:【" + this.scene + "】 Name:【" + (this.name != null ? this.name : "null") + "】 viewType:";
                string viewTypeName = string.Empty;
                foreach (ViewType e in Enum.GetValues(typeof(ViewType)))
                {
                    // ViewType is combined with bitwise operators, so this lists each flag whose
                    // bits are all set in viewType.
                    if ((this.viewType & e) >= e)
                    {
                        viewTypeName += (e.ToString() + "|");
                    }
                }
                info += "【" + viewTypeName + "】";

                return info;
            }
        }

        void ShowError(UniEventDispatcher.Notification notific)
        {
            NotifyProtocol notifyProtocol = notific.param as NotifyProtocol;
            // With no game instance, the error appears as a modal popup on the view root;
            // otherwise it appears as a floating label under the LevelUI object.
            if (gameManager.GetInstance() == null)
            {
                PopupTip.Show(IView.Root, "错误：" + notifyProtocol.result, notifyProtocol.msg, "确定", null, null, null, true, null);
            }
            else
            {
                FlyLblCtrl.Show("错误：" + notifyProtocol.result + notifyProtocol.msg, 0, 1, 50,
                    new Vector3(0f, 0f, 0f), new Vector3(2f, 2f, 2f), GameObject.Find("LevelUI"));
            }
        }

        private void Awake()
        {
            Instance = this;
            // Starts with no scene or name, so the first PushView skips it and the history begins
            // empty.
            curView = new ViewInfo(null, null, null, ViewType.full);
            ViewStack = new Stack<ViewInfo>();
            NotificationCenter.GetInstance().AddEventListener(EVENT_NetWork.ServerMSGError.ToString(), ShowError);
        }
        /// <summary>
        /// 跳转到指定场景，并打开默认界面
        /// </summary>
        /// <param name="scene"></param>
        public static void JumpToScene(string scene)
        {
            // With a null view name EnterView does nothing, so after the scene loads curView names
            // only the scene.
            JumpTo(scene, null, ViewType.full);
        }
        /// <summary>
        /// 跳转到指定视图
        /// </summary>
        /// <param name="viewName"></param>
        public static void JumpTo(string viewName, ViewType type = ViewType.levitate)
        {
            // Defaults to a floating view in the current scene, so by default the previous view is
            // not exited.
            JumpTo(curView.scene, viewName, type);
        }

        public static void JumpTo(string scene, string viewName)
        {
            // This two-argument overload always uses ViewType.fortune.
            JumpTo(scene, viewName, ViewType.fortune);
        }

        /// <summary>
        /// 跳转到指定场景及相应视图
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="viewName"></param>
        /// <param name="type"></param>
        public static void JumpTo(string scene, string viewName, ViewType type)
        {
            //入栈
            PushView(curView);
            // A same-scene jump opens the view immediately, while a scene change opens it only
            // after the asynchronous load finishes.
            if (!string.IsNullOrEmpty(curView.scene) && scene.Equals(curView.scene))
            {
                EnterView(viewName, type);
            }
            else
            {
                EnterScene(scene, () =>
                {
                    // Resets curView to a scene-only entry so that EnterView finds no previous
                    // view to exit in the freshly loaded scene.
                    curView = new ViewInfo(scene, null, null, ViewType.full);
                    EnterView(viewName, type);
                });
            }
        }

        private static void EnterView(string viewName, ViewType type)
        {
            if (!string.IsNullOrEmpty(viewName))
            {
                IView view = IView.InitInstance<IView>(viewName);
                if (view != null)
                {
                    // Only a non-floating view replaces the current one; a floating view opens on
                    // top, leaving the previous view entered.
                    if ((type & ViewType.levitate) <= 0 && !string.IsNullOrEmpty(curView.name))
                    {
                        if (curView.view == null)
                        {
                            // Writes into the static curView field itself, so the instance created
                            // here is kept for the next exit.
                            curView.view = IView.InitInstance<IView>(curView.name);
                        }
                        curView.view.Exit();
                    }
                    // The new entry replaces curView before Enter, keeping the scene of the view
                    // it replaces.
                    curView = new ViewInfo(curView.scene, viewName, view, type);
                    view.SetViewType(type);
                    view.Enter();
                }
            }
        }
        /// <summary>
        /// 进入场景
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="callBack"></param>
        public static void EnterScene(string scene, Action callBack)
        {
            // Clears GameUtil's view retain counts before loading; callBack runs once
            // SceneLoadManager finishes.
            GameUtil.cleanViewRetainCount();
            SceneLoadManager.Instance.LoadSceneAsync(scene, callBack);
        }
        /// <summary>
        /// 返回视图
        /// </summary>
        public static void BackView()
        {
            // With an empty history, back does nothing.
            if (ViewStack.Count > 0)
            {
                //出栈
                ViewInfo topView = PopView();
                // Closing a floating view restores the entry beneath it. A pushed instance is
                // reused without calling Enter again, except for the main menu view; without an
                // instance, the view is opened again through EnterView.
                if ((curView.viewType & ViewType.levitate) > 0)
                {
                    if (curView.view != null)
                    {
                        curView.view.Exit();
                        //退出浮动窗口前返回上一个界面
                        if (topView.view != null)
                        {
                            curView = topView;
                            if (curView.name == MainMenuView.PrefabName)
                            {
                                curView.view.Enter();
                            }
                        }
                        else
                        {
                            EnterView(topView.name, topView.viewType);
                        }
                    }
                }
                else
                {
                    // Entries marked joinToHistory are skipped, so back goes past them to the next
                    // real view; with none left, the current view stays.
                    while ((topView.viewType & ViewType.joinToHistory) > 0)
                    {
                        if (ViewStack.Count == 0) return;
                        topView = PopView();
                    }
                    // A view from another scene is opened only after that scene finishes loading.
                    if (!topView.scene.Equals(curView.scene))
                    {
                        EnterScene(topView.scene, () =>
                        {
                            curView = new ViewInfo(topView.scene, null, null, ViewType.full);
                            EnterView(topView.name, topView.viewType);
                        });
                    }
                    else
                    {
                        if (curView.view != null)
                        {
                            curView.view.Exit();
                        }
                        // Clearing the name here stops EnterView from calling Exit a second time
                        // on the view just exited.
                        curView = new ViewInfo(topView.scene, null, null, ViewType.full);
                        EnterView(topView.name, topView.viewType);
                    }
                }
            }
        }
        /// <summary>
        /// 出栈
        /// </summary>
        /// <returns></returns>
        public static ViewInfo PopView()
        {
            // Stack.Pop throws on an empty stack, so callers check the count first.
            return ViewStack.Pop();
        }

        /// <summary>
        /// 入栈
        /// </summary>
        /// <param name="kv"></param>
        public static void PushView(ViewInfo kv)
        {
            // Entries without both a scene and a view name, such as the initial empty view or a
            // scene-only jump, never enter the history.
            if (!string.IsNullOrEmpty(kv.scene) && !string.IsNullOrEmpty(kv.name))
            {
                ViewStack.Push(kv);
            }
        }

        /// <summary>
        /// 获取当前界面层级（用于视图返回计数）
        /// </summary>
        /// <returns></returns>
        public static int GetViewDepth()
        {
            // Counts only the pushed history, not the current view.
            return ViewStack.Count;
        }
        /// <summary>
        /// 获取当前界面
        /// </summary>
        /// <returns></returns>
        public static ViewInfo GetCurView()
        {
            return curView;
        }
        /// <summary>
        /// 清除视图导航堆栈
        /// </summary>
        public static void ClearViewStack()
        {
            ViewStack.Clear();
        }
        private static void LogStackInfo()
        {
        }
    }
}
