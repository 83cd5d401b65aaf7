/*
 * Fills in the battle header when a match starts: each side's month label, head icon and rank
 * name, plus the target score read from server config according to room type. ShowMenu is the
 * entry point. It calls RefreshMenu, picks the score limit, slides in the prop bag when the room's
 * play mode includes props, writes the limit to both score labels and plays the intro tween. The
 * static Instance and maxScore are shared with other code, and maxScore keeps whatever the most
 * recent ShowMenu call set.
 */
using System;
using System.Linq;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;
using QFramework;


namespace Sky.Privirex
{
    public class BattlefieldMenuHandler : MonoBehaviour
    {
        public static BattlefieldMenuHandler Instance;
        
        private bool tweenInited;
        public UIPlayTween tp;
        public TweenPosition tp_prop;

        public UILabel selfTime;
        public UILabel oppTime;
        public UISprite selfhead;
        public UISprite opphead;
        public UILabel selfLevel;
        public UILabel oppLevel;

        /// <summary>
        /// Instance is set as a side effect of construction, so it points at the most recently
        /// constructed handler.
        /// </summary>
        private BattlefieldMenuHandler()
        {
            Instance = this;
        }

        public static int maxScore = 300;
        public void ShowMenu()
        {
            RefreshMenu();
            ModeInfo modeinfo = ModelChooseCtrl.Instance.getCurrentMode();
            // Grass rooms read the "game.over.ko.grass" key and all other room types read the
            // classic key. Either way the parsed config value replaces the static maxScore.
            if (RuntimeGameData.Room.roomType == Consts_Fields.ROOM_TYPE_GRASS)
            {
                maxScore = 500;
                int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.grass"), out maxScore);
            }
            else // game.over.ko.classic
            {
                int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.classic"), out maxScore);
            }

            // The prop bag tween runs only when the current room's play mode list contains the
            // with-prop mode.
            if (RoomChooseMgr.Instance.curRoom.playMode.Contains(Consts_Fields.PLAY_MODE_WITH_PROP))
            {
                ShowPropBag();
            }
            transform.Find("title/center").Find("maxscore/rightmax").GetComponent<UILabel>().text = maxScore.ToString();
            transform.Find("title/center").Find("maxscore/leftmax").GetComponent<UILabel>().text = maxScore.ToString();
            PlayAnim();
        }



        private void RefreshMenu()
        {
            selfTime.text = GameUtil.GetNowDateTime().Month + "月";
            oppTime.text = GameUtil.GetNowDateTime().Month + "月";

            // Both sides use the first player of their team. RefreshMenu therefore needs MainTeam
            // and ViceTeam to each hold at least one entry.
            selfhead.spriteName = SkyTools.getPropIcon(RuntimeGameData.MainTeam[0].playerInfo.headId);
            opphead.spriteName = SkyTools.getPropIcon(RuntimeGameData.ViceTeam[0].playerInfo.headId);
            selfLevel.text = SkyTools.GetRankInfo(RuntimeGameData.MainTeam[0].playerInfo.exp)["name"] as string;
            oppLevel.text = SkyTools.GetRankInfo(RuntimeGameData.ViceTeam[0].playerInfo.exp)["name"] as string;
        }

        /// <summary>
        /// Runs its body once per instance. It replaces tp with the UIPlayTween on this object and
        /// turns on both reset flags, so each PlayAnim replays the tween from its start.
        /// </summary>
        private void InitAnim()
        {
            if (!tweenInited)
            {
                tweenInited = true;
                tp = transform.GetComponent<UIPlayTween>();
                tp.resetIfDisabled =
                    tp.resetOnPlay = true;
            }
        }

        private void PlayAnim()
        {
            InitAnim();
            tp.Play();
        }

        private void ShowPropBag()
        {
            tp_prop.PlayForward();
        }
    }
}
