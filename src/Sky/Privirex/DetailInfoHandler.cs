// Replacement for the game's missing DetailInfoHandler: a popup with a chest's picture, name, level and what it holds at that level.
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class DetailInfoHandler : IView
    {
        public new static readonly string PrefabName = "DetailInfo";

        public int ChestId { get; set; }
        public int ChestLevel { get; set; }

        private UISprite icon;
        private UILabel lbl_name;
        private UILabel lbl_level;
        private UILabel lbl_desc;

        protected override void Awake()
        {
            base.Awake();
            icon = transform.Find("content/icon").GetComponent<UISprite>();
            lbl_name = transform.Find("content/lbl_name").GetComponent<UILabel>();
            lbl_level = transform.Find("content/lbl_level").GetComponent<UILabel>();
            lbl_desc = transform.Find("content/lbl_desc").GetComponent<UILabel>();
        }

        /// <summary>
        /// The description's X and Y become the level's least and most shards, when ChestMgr has
        /// them for ChestId and ChestLevel.
        /// </summary>
        public override void Show()
        {
            NotDeletegateViewRetain();
            base.Show();
            Dictionary<string, object> info = PropHelper.Instance.GetPropInfoWithPropId(ChestId);
            icon.spriteName = SkyTools.getPropImg(ChestId);
            lbl_name.text = (string)info[PropHelper.KEY_PROP_NAME];
            lbl_level.text = ChestLevel.ToString();
            string desc = (string)info[PropHelper.KEY_PROP_DESC];
            List<object> nums;
            if (ChestMgr.Instance.chestId_level_rewardNum.TryGetValue(ChestId + "_" + ChestLevel, out nums))
                desc = desc.Replace("X", nums[0].ToString()).Replace("Y", nums[1].ToString());
            lbl_desc.text = desc;
        }

        public override void Exit()
        {
            base.Exit();
            NotDeletegateViewRelease();
            Out();
        }

        public void onClickExit()
        {
            Exit();
        }
    }
}
