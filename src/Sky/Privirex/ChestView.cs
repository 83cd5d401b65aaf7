/*
 * Shows the chest list as an NGUI grid whose child items each carry an IMsg, while ChestCtrl
 * decides how many entries there are and fills them by index. InitAndCacheChestItemMsg must run
 * first to build the items and cache their messages. After that, RefreshChestItemData pushes data
 * into all of them or into a single one. Enter and Exit hand control to the controller. The view
 * also exposes scroll reset, the detail panel and an opening mask toggle.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class ChestView : IView
    {
        public static readonly string PrefabName = "Chest";

        private static ChestView instance;
        public static ChestView Instance {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<ChestView>(PrefabName);
                }
                return instance;
            }
        }

        private static ChestCtrl ctrl
        {
            get
            {
                return ChestCtrl.Instance;
            }
        }

        UIGrid Grid_chest;
        UIScrollView Scroll_chest;
        Chest_DetailInfoHandler DetailInfo;

        List<IMsg> cims;

        GameObject mask;
        protected override void Awake()
        {
            base.Awake();
            // The child paths under content are fixed; if one is missing, Find returns null and
            // the GetComponent call throws.
            Grid_chest = transform.Find("content/ScrollView/Grid").GetComponent<UIGrid>();
            Scroll_chest = transform.Find("content/ScrollView").GetComponent<UIScrollView>();
            DetailInfo = transform.Find("content/DetailInfo").GetComponent<Chest_DetailInfoHandler>();
            mask = transform.Find("content/mask").gameObject;
        }

        public override void Enter()
        {
            ctrl.ShowView();
            // Reports the treasure-shop entry through UmengHelper after the controller has shown
            // the view.
            UmengHelper.TreasureShopEnter();
        }

        public override void Exit()
        {
            ctrl.OutView();
        }

        public override void Show()
        {
            base.Show();
           
        }


        /// <summary>
        /// Makes the grid hold count items, each with an IMsg, cached in order in cims. Existing
        /// children are reused first and child 0 is cloned for any extra. Example: count 5 with 3
        /// children reuses 0–2 and adds 2 clones; count 2 with 4 children reuses 0–1 and destroys
        /// 3, then 2.
        /// </summary>
        public void InitAndCacheChestItemMsg(int count)
        {
            if(cims == null)
            {
                cims = new List<IMsg>();
            }
            // The cache is refilled from scratch, so cims[i] always matches controller index i.
            cims.Clear();

            // The grid must already hold at least one child, since child 0 is read unconditionally
            // as the template.
            Transform prefabChild = Grid_chest.transform.GetChild(0);
            int grid_count = Grid_chest.transform.childCount;

            for (int i = 0; i < count; i++)
            {
                Transform item;

                if (i >= grid_count)
                {
                    item = NGUITools.AddChild(Grid_chest.gameObject, prefabChild.gameObject).transform;
                }
                else
                {
                    item = Grid_chest.GetChild(i);
                }

                IMsg msg = item.GetComponent<IMsg>();
                if (msg == null)
                {
                    // Any item without an IMsg, such as a clone of a template that lacks one, gets
                    // a ChestItemMsg.
                    msg = item.gameObject.AddComponent<ChestItemMsg>();                    
                }
                cims.Add(msg);
            }

            // The i > 0 bound keeps child 0 even when count is 0, so the template survives for the
            // next call; cims stays empty in that case.
            for (int i = grid_count - 1; i >= count && i > 0; i--)
            {
                Object.Destroy(Grid_chest.GetChild(i).gameObject);
            }

            // Lays the grid out again after children were added or removed.
            Grid_chest.Reposition();
        }

        public void RefreshChestItemData(int? index = null)
        {
            // Does nothing until InitAndCacheChestItemMsg has filled cims.
            if(cims == null || cims.Count == 0)
            {
                return;
            }

            // With no index every cached message is refilled; with an index only that one, which
            // must be below cims.Count.
            if (index == null)
            {
                for (int i = 0, max = cims.Count; i < max; i++)
                {
                    ctrl.SetChestItemMsg(i, cims[i]);
                }
            }
            else {
                ctrl.SetChestItemMsg(index.Value, cims[index.Value]);
            }
        }

        public void ResetScrollView()
        {
            Scroll_chest.ResetPosition();
        }

        public void ShowChestDetail()
        {
            DetailInfo.Enter();
        }

        public void ShowOpeningMask()
        {
            mask.SetActive(true);
        }

        public void HideOpeningMask()
        {
            mask.SetActive(false);
        }

        public void onClickBtn_Exit()
        {
            // Exit button handler; goes back through the base view's BackView.
            BackView();
        }
    }
}
