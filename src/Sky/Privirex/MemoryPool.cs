/*
 * Keeps one persistent component that loads prefabs into a static name-to-prefab cache and then
 * hands out instances of them on request. Awake creates the caches and sets the static Instance,
 * and Start adds the LocalUI resources. init adds the atlas and UI sets: in debug mode they come
 * straight from Resources, and otherwise from two local asset bundles loaded one after the other.
 * While Bloading is true, Update turns the two bundle requests' progress into a smoothed 0 to 100
 * value for ProgressUpdateEvent. The instance getters cache their results by name, so they hand
 * back one shared object per prefab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class MemoryPool : MonoBehaviour
    {
        /// <summary>
        /// Starts true so that Update reports progress from the first frame; Update clears it once
        /// progress reaches 100.
        /// </summary>
        private bool bloading = true;

        public bool Bloading
        {
            get { return bloading; }
            set
            {
                Debuger.LogError("set Bloading " + value);
                bloading = value;
            }
        }
        public static MemoryPool Instance;
        /// <summary>
        /// The last progress value sent out. It only rises, by at most 5 per frame, as worked in
        /// Update.
        /// </summary>
        uint _nowprocess = 0;

        /// <summary>
        /// Maps names to prefabs and is filled by CatChObjs. A later prefab with the same name
        /// replaces the earlier one.
        /// </summary>
        static Dictionary<string, GameObject> ObjCatche;
        /// <summary>
        /// Holds at most one instance per prefab name and is shared by GetObjIntance and
        /// GetObjInstanceForNGUI. It can hold null for a name whose prefab was missing.
        /// </summary>
        static Dictionary<string, GameObject> InstanceCatche;

        private Action<uint> progressUpdateEvent;

        public Action<uint> ProgressUpdateEvent
        {
            get { return progressUpdateEvent; }
            set { progressUpdateEvent = value; }
        }

        private Action progressEndEvent;

        public Action ProgressEndEvent
        {
            get { return progressEndEvent; }
            set { progressEndEvent = value; }
        }

        /// <summary>
        /// Runs before Start, so the caches exist when Start fills them. Any later Awake on another
        /// MemoryPool would replace both caches and Instance.
        /// </summary>
        void Awake()
        {
            DontDestroyOnLoad(this);
            Instance = this;
            ObjCatche = new Dictionary<string, GameObject>();
            InstanceCatche = new Dictionary<string, GameObject>();
        }

        public void init()
        {
            // Setting Bloading to true again makes Update resume reporting progress.
            Bloading = true;
            // This branch does not set either request field. If they are still null, the next
            // Update reports 100 at once.
            if (Option.Debug)
            {
                GameObject[] objs = Resources.LoadAll<GameObject>("UIPrefab");
                Instance.CatChObjs(objs);

                objs = Resources.LoadAll<GameObject>("alts");
                for (int i = 0; i < objs.Length; i++)
                {
                    Debuger.Log("alts " + objs[i].name);
                }

                Instance.CatChObjs(objs);
            }
            else
            {
                // The atlas bundle loads first. Its callback registers the assets with
                // AssetBundlePool, caches them, and only then starts the ui bundle, so ui progress
                // counts as 0 until the atlas is finished.
                async_atlas = AssetBundleLoad.GetInstance().GetLoadAssetFromLocalAsync<GameObject>(GameLoadResource.platform, "alts", GameLoadResource.savePath,
                    () =>
                    {
                        QFramework.QSingleton<AssetBundlePool>.Instance.addAssetBundleToPool("alts", async_atlas.allAssets);
                        Instance.CatChObjs(async_atlas.allAssets);
                        @async = AssetBundleLoad.GetInstance().GetLoadAssetFromLocalAsync<GameObject>(GameLoadResource.platform, "ui", GameLoadResource.savePath,
                        () =>
                        {
                            QFramework.QSingleton<AssetBundlePool>.Instance.addAssetBundleToPool("ui", @async.allAssets);
                            Instance.CatChObjs(@async.allAssets);
                        });
                        // If the ui request already reports done when it is returned, its endCall
                        // is run here directly.
                        if (@async.isDone)
                        {
                            if (@async.endCall != null)
                            {
                                @async.endCall();
                            }
                        }
                    });
                // The same check is made for the atlas request.
                if (async_atlas.isDone)
                {
                    if (async_atlas.endCall != null)
                    {
                        async_atlas.endCall();
                    }
                }
            }
        }

        private AssetBundleLocalFileRequest async;
        private AssetBundleLocalFileRequest async_atlas;

        /// <summary>
        /// Runs after Awake, so ObjCatche already exists.
        /// </summary>
        void Start()
        {
            GameObject[] objs = Resources.LoadAll<GameObject>("LocalUI");
            Instance.CatChObjs(objs);
        }

        /// <summary>
        /// Overload for bundle asset arrays. Each entry is cast to GameObject before its name is
        /// used as the key.
        /// </summary>
        public void CatChObjs(UnityEngine.Object[] objs)
        {
            for (int i = 0, l = objs.Length; i < l; i++)
            {
                GameObject temp = objs[i] as GameObject;
                Debuger.LogError(temp.name);
                if (!ObjCatche.ContainsKey(temp.name))
                {
                    ObjCatche.Add(temp.name, temp);
                }
                else
                {
                    ObjCatche[temp.name] = temp;
                }
            }
        }

        public void CatChObjs(GameObject[] objs)
        {
            for (int i = 0, l = objs.Length; i < l; i++)
            {
                if (!ObjCatche.ContainsKey(objs[i].name))
                {
                    ObjCatche.Add(objs[i].name, objs[i]);
                }
                else
                {
                    ObjCatche[objs[i].name] = objs[i];
                }
            }
        }

        /// <summary>
        /// Returns the cached prefab itself, not a copy. It returns null and logs an error when the
        /// name was never cached.
        /// </summary>
        public static GameObject GetObjSeed(string name)
        {
            if (ObjCatche.ContainsKey(name))
            {

            }
            else
            {
                Debuger.LogError("GetObjSeed " + name + " ERROR");
                return null;
            }
            return ObjCatche[name];
        }


        /// <summary>
        /// Returns the one cached instance for the name. It creates that instance from the prefab
        /// on first use, or when the cached one is null or destroyed. Every caller shares the
        /// object, and a newly made one starts inactive.
        /// </summary>
        public static GameObject GetObjIntance(string name, Transform parent = null)
        {
            GameObject g = null;
            if (InstanceCatche.ContainsKey(name) && InstanceCatche[name] != null)
            {
                g = InstanceCatche[name];
            }
            else
            {
                GameObject seed = GetObjSeed(name);

                g = seed != null ? InstantiateObj(seed, parent) : null;
                if (g != null)
                {
                    g.name = seed.name;
                    g.SetActive(false);
                }
                // A null result is stored as well, so the next call tries to create the instance
                // again.
                if (InstanceCatche.ContainsKey(name))
                {
                    InstanceCatche[name] = g;
                }
                else
                {
                    InstanceCatche.Add(name, g);
                }
            }
            // Even a reused instance is reparented, so it moves under the latest caller's parent.
            // With a null parent it goes to the scene root.
            if (g != null)
            {
                g.transform.SetParent(parent);
            }

            return g;
        }

        /// <summary>
        /// NGUI counterpart of GetObjIntance. New instances come from NGUITools.AddChild, and a
        /// reused one is moved under parent with its local position, rotation and scale reset to
        /// the prefab's.
        /// </summary>
        public static GameObject GetObjInstanceForNGUI(string name, GameObject parent)
        {
            GameObject g = null;

            GameObject seed = GetObjSeed(name);

            if (InstanceCatche.ContainsKey(name) && InstanceCatche[name] != null)
            {
                g = InstanceCatche[name];
                g.transform.SetParent(parent.transform);
                g.transform.localPosition = seed.transform.localPosition;
                g.transform.localRotation = seed.transform.localRotation;
                g.transform.localScale = seed.transform.localScale;
            }
            else
            {
                g = seed != null ? NGUITools.AddChild(parent, seed) : null;
                if (g != null)
                {
                    g.name = seed.name;
                    g.SetActive(false);
                }
                if (InstanceCatche.ContainsKey(name))
                {
                    InstanceCatche[name] = g;
                }
                else
                {
                    InstanceCatche.Add(name, g);
                }
            }


            return g;
        }

        void Update()
        {

            if (!Bloading)
            {
                return;
            }
            // When both requests are null, as in debug mode, progress goes to 100 straight away.
            if (async == null && async_atlas == null)
            {
                Bloading = false;
                if (ProgressUpdateEvent != null)
                {
                    ProgressUpdateEvent(100);
                    ProgressUpdateEvent = null;
                }
            }
            else
            {
                uint alts = 0;
                uint ui = 0;
                if (async_atlas == null)
                {
                    alts = 0;
                }
                else
                {
                    // progress runs from 0 to 1, so 0.8 gives 80.
                    alts = (uint)(async_atlas.progress * 100);
                }
                if (async == null)
                {
                    ui = 0;
                }
                else
                {
                    ui = (uint)(async.progress * 100);
                }

                // Averages the two values, so atlas 100 and ui 40 give 70.
                uint thisprocess = (ui + alts) / 2;
                Debuger.Log("MemoryPool"+thisprocess );
                if (_nowprocess < thisprocess)
                {
                    // Smooths jumps. Going from 55 toward 70, the value passes 60, 65 and 70 over
                    // three frames, and it never goes down.
                    _nowprocess = Math.Min(thisprocess, _nowprocess + 5);
                }
                if (ProgressUpdateEvent != null)
                {
                    ProgressUpdateEvent(_nowprocess);
                }
                // This is reached only when both requests report 100. After that Update does
                // nothing until Bloading is set again.
                if (_nowprocess == 100)
                {
                    Bloading = false;
                    ProgressUpdateEvent = null;
                }
            }
        }

        /// <summary>
        /// Unity names copies with a (Clone) suffix, so the name is reset to keep it equal to the
        /// cache key.
        /// </summary>
        public static GameObject InstantiateObj(GameObject seed, Transform parent = null)
        {
            GameObject go = UnityEngine.Object.Instantiate(seed, parent) as GameObject;
            go.name = seed.name;
            return go;
        }

        /// <summary>
        /// Always makes a new copy, unlike GetObjIntance. It returns null when the name is not
        /// cached.
        /// </summary>
        public static GameObject InstantiateObj(string name, Transform parent = null)
        {
            var seed = GetObjSeed(name);
            if (seed == null)
                return null;
            else
                return InstantiateObj(seed, parent);
        }
    }

}
