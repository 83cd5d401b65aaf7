/*
 * Shows the game-start banner. ShowAnim enables the panel and tween, then fills in the room mode
 * sprite and both players' names through RefreshData. After that it either plays the tween or, on
 * a reconnect or guide level, runs the finishing callback at once. That callback hides the banner,
 * opens the battlefield menu and tells gameManager the start animation is over, so the match only
 * moves on once it runs.
 */
using UnityEngine;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    public class GameStartHandler : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Awake, so it refers to the most recently awoken handler.
        /// </summary>
        public static GameStartHandler  Instance;
        public UISprite lbl_model;
        public UISprite modelChallenge;
        public UISprite modelInvite;
        public UILabel lbl_player1;
        public UILabel lbl_player2;
        public UIPlayTween pt;
        bool inited = false; void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Chooses the visible mode indicator from the current room id. Challenge and invite rooms
        /// each have their own sprite, and other non-guide rooms share lbl_model with a numbered
        /// pattern. A guide room leaves all three indicators as they were.
        /// </summary>
        void RefreshData()
        {
            if (RoomChooseMgr.Instance.CurRoom.id == Consts_Fields.ROOM_TYPE_CHALLENGE)
            {
                modelChallenge.transform.gameObject.SetActive(true);
                modelInvite.transform.gameObject.SetActive(false);
                lbl_model.transform.gameObject.SetActive(false);
            }
            else if (RoomChooseMgr.Instance.CurRoom.id == Consts_Fields.ROOM_TYPE_INVITE)
            {
                modelChallenge.transform.gameObject.SetActive(false);
                modelInvite.transform.gameObject.SetActive(true);
                lbl_model.transform.gameObject.SetActive(false);
            }
            else if (RoomChooseMgr.Instance.CurRoom.id != Consts_Fields.ROOM_TYPE_GUIDE)
            {
                modelChallenge.transform.gameObject.SetActive(false);
                modelInvite.transform.gameObject.SetActive(false);
                lbl_model.transform.gameObject.SetActive(true);
                string patternName = "pattern1";
                // A room id of 3 that matches none of the three constants shows "pattern3"; any id
                // other than 2 or 3 falls back to "pattern1".
                switch (RoomChooseMgr.Instance.CurRoom.id)
                {
                    case 2:
                        patternName = "pattern2";
                        break;
                    case 3:
                        patternName = "pattern3";
                        break;
                    default:
                        patternName = "pattern1";
                        break;
                }
                lbl_model.spriteName = patternName;
            }
            // Only the first member of each team is shown, and ViceTeam is read whenever MainTeam
            // is set.
            if (RuntimeGameData.MainTeam != null)
            {
                lbl_player1.text = RuntimeGameData.MainTeam[0].playerInfo.nickName;
                lbl_player2.text = RuntimeGameData.ViceTeam[0].playerInfo.nickName;
            }

        }

        public void ShowAnim()
        {
            base.gameObject.GetComponent<UIPanel>().enabled = true;
            base.gameObject.GetComponent<UIPlayTween>().enabled = true;
            RefreshData();
            // Finish steps shared by the tween path and the skip path: hide the banner, show the
            // battlefield menu, then signal that the start animation is over.
            EventDelegate.Callback ac = delegate () {
                base.gameObject.SetActive(false);
                BattlefieldMenuHandler.Instance.ShowMenu();
                gameManager.GetInstance().startGameAniOver();
            };
            // Runs before the branch, so the camera is adjusted whether the tween plays or is
            // skipped.
            gameManager.GetInstance().AdjustCameraDis();
            // Guide levels skip the tween as well and go straight to the finish steps.
            if (NetWorkManager.GetInstance().isReGet || Guide.bGuideLevel)
            {//如果是掉线重连，就直接进行结束
                ac();
            }
            else
            {
                playAnim(ac);
            }
        }

        private void InitTween()
        {
            if (!inited)
            {
                pt = transform.GetComponent<UIPlayTween>();
                // With this set, the tweens are reset to their starting values before playing if
                // they were left disabled.
                pt.resetIfDisabled = true;
            }
        }

        private void playAnim(EventDelegate.Callback callback)
        {
            InitTween();
            // Clearing first keeps callbacks from an earlier ShowAnim from firing again when this
            // play ends.
            pt.onFinished.Clear();
            pt.onFinished.Add(new EventDelegate(callback));
            pt.Play(true);
        }

    } }
