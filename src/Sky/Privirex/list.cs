/*
 * Each list component is one sheep lane for one side. Start registers it in a static map so the
 * static helpers can find it by side and lane number. A player touch or an AI call sends a
 * SetDownSheepReq for the lane once both the card cooldown and a frame-based cooldown allow it.
 * RealyClick then spawns the sheep locally: it clones the prefab, fills it from the next card,
 * places it behind any sheep ahead and shows a bubble. Update and onSheepReached keep a combo
 * count that resets after a quiet hitWait window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sky.Privirex
{
    public class list : MonoBehaviour
    {

        /// <summary>
        /// Keys are bPlayer.ToString() followed by the lane digit, for example "True1" for lane 1
        /// on the player's side. The dictionary is static, so it outlives the components, and Start
        /// replaces any entry with the same key.
        /// </summary>
        public static Dictionary<string, list> Buttons = new Dictionary<string, list>();
        public GameObject goPoint;//羊生成的点  红MyPointSin  蓝EnemySin
        public GameObject SheepObj;
        public GameObject TargetPoint;//目标点　红MyPointEnd  蓝EnemySinEnd
        Transform SheepObjTrans;
        /// <summary>
        /// Set to -1 when the lane sits left of world x = 0, otherwise 1. It picks the spawn offset
        /// sign, the combo label side and the user id that RealyClick assigns.
        /// </summary>
        int direction;
        sheepBase _sheepBase;
        sheepCardCtrl _sheepCardCtrl;
        public int listid;

        /// <summary>
        /// Counted in frames, not seconds: each Update takes one off, and an accepted click resets
        /// it to 6.
        /// </summary>
        int netcd = 6;
        public bool bPlayer;

        private static TweenRotation camera_tr;
        public int doubleHit { get; private set; }
        /// <summary>
        /// Static, so all lanes share the same one-second combo window.
        /// </summary>
        private static float hitWait = 1f;
        private UISprite bubble_sheepIcon;
        private TweenAlpha ta_bubble;
        private float lastTime;
        private bool sheepReached;
        public UILabel lbl_comboseed;
        private UILabel lbl_combo;

        private void Start()
        {
            // Only the last character of the object name is used, so lane names must end in a
            // single digit. "Line12" would give 2, and a non-digit makes int.Parse throw.
            string tmp = name.Substring(name.Length - 1, 1);
            if (Buttons.ContainsKey(bPlayer.ToString() + tmp))
            {
                Buttons.Remove(bPlayer.ToString() + tmp);
            }
            Buttons.Add(bPlayer.ToString() + tmp, this);
            listid = int.Parse(tmp);

            direction = transform.position.x < 0 ? -1 : 1;

            _sheepBase = sheepBase.GetInstance();
            _sheepCardCtrl = transform.GetComponentInParent<sheepCardCtrl>();
            lastTime = Time.time;
            sheepReached = false;
            InitDoubleHitLbl();
        }

        void Update()
        {
            if (netcd > 0) netcd--;
            // Runs once per hitWait window. If no sheep reached during the last window, the combo
            // goes to zero and the label hides. Otherwise only the flag is cleared, so the next
            // quiet window resets the combo.
            if (Time.time - lastTime >= hitWait)
            {
                lastTime = Time.time;
                if (!sheepReached)
                {
                    doubleHit = 0;

                    HideDoubleHitTime();
                }
                else
                {
                    sheepReached = false;
                }
            }
        }
        public static bool isCD(bool isplayer)
        {
            // Always asks lane 1 of the given side. The dictionary indexer throws
            // KeyNotFoundException if that lane has not run Start.
            return Buttons[isplayer.ToString() + 1].isCD();
        }

        public static void Click(bool isplayer, int lineid)
        {
            Buttons[isplayer.ToString() + lineid].AiClick();
        }
        public static void RealyClick(long playerid,int lineid)
        {
            // A return of 1 from isInteam selects the player's side; any other value selects the
            // opposing side.
            bool isplayer = (gameManager.GetInstance().isInteam(playerid)==1) ;
            Buttons[isplayer.ToString() + lineid].RealyClick();
        }
        public static void RealyClick(bool isplayer , int lineid)
        {
            Buttons[isplayer.ToString() + lineid].RealyClick();
        }

        public bool isCD()
        {
            if (!_sheepCardCtrl.isCDOver()) return true;
            if (netcd > 0) return true;
            return false;
        }
        //创建新的sheep
        public sheep newSheep()
        {
            // Setting transform.parent keeps the world scale, so the local scale is reset to 1
            // under the lane's parent.
            GameObject obj = GameObject.Instantiate(SheepObj);
            obj.transform.parent = transform.parent;
            obj.transform.localScale = new Vector3(1,1,1);
            sheep _sheep = obj.GetComponent<sheep>();
            return _sheep;
        }

        //正式出牌
        public void RealyClick()
        {
             
            Debuger.LogWarning("listid_ " + listid);
            //当前选中的送出的羊
            sheep _sheep = newSheep();

            // Lanes left of centre spawn for the local user and may play a voice line. Lanes on
            // the right use the first vice-team member's id.
            if (direction < 0)
            {
                _sheep.userId = NetworkGameData.Users.userId;
                setSheepInfo(_sheep);
                Debuger.LogError("userId1=" + _sheep.userId);
                Debuger.LogError("userId1=" + _sheep.Id);

                // Random.Range with ints excludes the maximum, so the suffix is 0 or 1. Types 4
                // and 5 always play the sound and other types play it 15% of the time. Enum.Parse
                // throws if no matching SoundEnum member exists.
                string name = "Sheep_" + _sheep.sheepTyp + "_" + UnityEngine.Random.Range(0,2);
                if (_sheep.sheepTyp == 5 || _sheep.sheepTyp == 4 || UnityEngine.Random.Range(0.0f, 1.0f) <= 0.15f)
                {
                   SoundManager.Instance.playOneShotSoundIdentifyVolume((SoundManager.SoundEnum)Enum.Parse(typeof(SoundManager.SoundEnum), name), 1f);
                }
            }
            else
            {
                _sheep.userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
                setSheepInfo(_sheep);
                Debuger.LogError("userId2=" + _sheep.userId);
                Debuger.LogError("sheepId2=" + _sheep.Id);
            }

            // GetSpawnPoint is evaluated once for this log and again for the assignment below.
            Debuger.LogError(_sheep.Id + " GetSpawnPoint sheep " + GetSpawnPoint(_sheep));
            _sheep.gameObject.transform.localPosition = GetSpawnPoint(_sheep);
            _sheep.name = "sheep_" + _sheep.Id;//便遍历该名字	
            _sheepCardCtrl.ShowNextSheepIcon();
            ShowBunble(_sheep);
        }


        private void ShowBunble(sheep _sheep)
        {
            Debuger.Log("ShowBunbble");

            // The bubble icon and its tween are looked up on first use and then cached.
            if (ta_bubble == null)
            {
                bubble_sheepIcon = transform.Find("bubble/sheepIcon").GetComponent<UISprite>();
                ta_bubble = bubble_sheepIcon.transform.parent.GetComponent<TweenAlpha>();
            }

            bubble_sheepIcon.spriteName = "sheepIcon_" + (_sheep._sheepinfo.Owenr == sheepOwner.EnemySheep?"black":"white") + "_" + _sheep.sheepTyp;
            ta_bubble.ResetToBeginning();
            // Listeners are cleared before replaying so none pile up across spawns.
            ta_bubble.onFinished.Clear();
            ta_bubble.PlayForward();
        }

        /// <summary>
        /// AI自动送出羊
        /// </summary>
        public void AiClick()
        {
            if (!_sheepCardCtrl.isCDOver()) return;
            if (netcd > 0) return;
            // Restarts the frame cooldown so a repeated AI call within six frames is ignored.
            netcd = 6;

            Debuger.LogWarning("Click");
            com.melretra.yangyang.protobuf.SetDownSheepReq msg = new com.melretra.yangyang.protobuf.SetDownSheepReq();
            msg.lineId = listid;
            NetWorkManager.GetInstance().SendMessage(msg, var =>
            {
                Debuger.LogError((var as com.melretra.yangyang.protobuf.NotifyProtocol).result + "响应");
                return true;
            }, false);
        }

        public void Click()
        {
            // Acts only when a single touch ends or the left mouse button is released.
            if ((Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Ended) || Input.GetMouseButtonUp(0))
            {
                if (!_sheepCardCtrl.isCDOver()) return;
                if (netcd > 0) return;
                netcd = 6;
                //新手引导第一步
                if (IngameGuide.curGuideId == 1 || IngameGuide.curGuideId == 5)
                {
                    IngameGuide.instance.showNextGuide();
                    IngameGuide.instance.downSheep(0, listid);
                    GameObject.Destroy(IngameGuide.longWord);
                    IngameGuide.longWord = null;
                    FlyLblCtrl.Show("漂亮", 0, 2f, 100, Vector3.zero, new Vector3(2f, 2f,2f), transform.parent.parent.parent.gameObject);
                }
                else
                {

                    com.melretra.yangyang.protobuf.SetDownSheepReq msg = new com.melretra.yangyang.protobuf.SetDownSheepReq();
                    msg.lineId = listid;
                    NetWorkManager.GetInstance().SendMessage(msg, var =>
                    {
                        Debuger.LogError((var as com.melretra.yangyang.protobuf.NotifyProtocol).result + "响应");
                        return true;
                    }, false);
                }
            }
        }
        Vector3 GetSpawnPoint(sheep _sheep)
        {
            int tid = int.Parse(gameObject.name.Substring(gameObject.name.Length - 1, 1));
            BoxCollider2D myClid = _sheep.GetComponent<BoxCollider2D>();

            Debuger.Log("startx "+goPoint.transform.localPosition.x + 170f * direction);
            Debuger.Log("startx2 " + ((myClid.offset.x - direction * myClid.size.x / 2) * direction * -1));
            Debuger.Log("direction " + direction);
            Debuger.Log("myClid.offset.x " + myClid.offset.x);
            Debuger.Log("myClid.size.x / 2 " + myClid.size.x / 2);
            // With no last sheep for this owner, the sheep spawns 170 units from goPoint along
            // direction, shifted by its collider edge. With direction -1, offset.x 0 and size.x
            // 100, that gives (0 + 50) * -1 = -50, so x = goPoint.x - 220.
            if (sheepCtrl.getSheepEnd(tid, _sheep._sheepinfo.Owenr) == null)
            {
                return new Vector3(goPoint.transform.localPosition.x + 170 * direction + (myClid.offset.x - direction * myClid.size.x / 2) * -1, goPoint.transform.localPosition.y, goPoint.transform.localPosition.z);
            }
            else
            {
                Transform EndPoint = sheepCtrl.getSheepEnd(tid, _sheep._sheepinfo.Owenr).transform;
                BoxCollider2D endClid = EndPoint.GetComponent<BoxCollider2D>();
                Vector3 endTrans = EndPoint.localPosition;

                //阻挡碰撞
                if (sheepCtrl.getSheepEnd(tid, _sheep._sheepinfo.Owenr)._sheepinfo.Owenr == sheepOwner.MySheep)
                {
                    Vector3 endSheepTrans = sheepCtrl.getSheepEnd(tid, _sheep._sheepinfo.Owenr).transform.localPosition;
                    if (endSheepTrans.x < goPoint.transform.localPosition.x + 46)
                        return new Vector3(endTrans.x - endClid.size.x / 2 + endClid.offset.x - myClid.size.x / 2 - myClid.offset.x - 100, endTrans.y, endTrans.z);
                }
                else if (sheepCtrl.getSheepEnd(tid, _sheep._sheepinfo.Owenr)._sheepinfo.Owenr == sheepOwner.EnemySheep)
                {
                    Vector3 endSheepTrans = sheepCtrl.getSheepEnd(tid, _sheep._sheepinfo.Owenr).transform.localPosition;
                    if (endSheepTrans.x > goPoint.transform.localPosition.x - 46)
                        return new Vector3(endTrans.x + endClid.size.x / 2 + endClid.offset.x + myClid.size.x / 2 - myClid.offset.x + 100, endTrans.y, endTrans.z);
                }


                // A last sheep that has already moved clear does not block, so the default spawn
                // point is used.
                return new Vector3(goPoint.transform.localPosition.x + 170 * direction + (myClid.offset.x - direction * myClid.size.x / 2) * -1, goPoint.transform.localPosition.y, goPoint.transform.localPosition.z);
            }
        }

        /// <summary>
        /// 设置羊的初始信息
        /// </summary>
        public sheep setSheepInfo(sheep Tsheep, sheepCard curCard)
        {
            Tsheep.direction = direction;
            Debuger.Log("curCard.Type = " + curCard.Type);
            // Base weight and score come from the shared sheepBase table, looked up by card type.
            sheepInfo _t = getSheepInfo(curCard.Type);
            Tsheep.Id = curCard.Id;
            Debuger.Log("new sheep Id = " + curCard.Id);
            Tsheep.kg = _t.kg;
            Tsheep.score = _t.score;
            Tsheep.playerID = _sheepCardCtrl.PlayerName;
            Tsheep.sheepTyp = curCard.Type;
            Tsheep.spawnPoint = goPoint.transform;
            Tsheep.targetPoint = TargetPoint.transform;


            // listid is re-read from the object name here as well as in Start.
            listid = int.Parse(gameObject.name.Substring(gameObject.name.Length - 1, 1));
            // ToArray passes the buffs as a new array, not as the live buff list.
            Tsheep.setInfo(_t, listid, gameManager.GetInstance().Buff.ToArray());
            return Tsheep;
        }

        void setSheepInfo(sheep Tsheep)
        {
            Tsheep.direction = direction;

            // The sheep's id and type come from the card returned by the card controller.
            sheepCard curCard = _sheepCardCtrl.getCardwithId();
            setSheepInfo(Tsheep, curCard);
            Tsheep.setBoxCollider2D();
        }

        sheepInfo getSheepInfo(int SheepId)
        {
            return _sheepBase.getSheepInfo(SheepId);
        }

        public static list GetList(bool isplayer, int lineid)
        {
            return Buttons[isplayer.ToString() + lineid];
        }

        public bool onSheepReached(sheep sheep)
        {
            // Returns true on the third and later arrivals. Update keeps the count alive as long
            // as each one-second window has at least one arrival.
            doubleHit += 1;
            sheepReached = true;

            if (doubleHit >= 3)
            {
                return true;
            }
            else
            {
                return false;
            }
        }       

        private void InitDoubleHitLbl()
        {
            if (lbl_combo == null)
            {
                // The combo label is cloned from the seed label under TargetPoint. It sits left or
                // right by direction and stays hidden until shown.
                lbl_combo = NGUITools.AddChild(TargetPoint, lbl_comboseed.gameObject).GetComponent<UILabel>();
                if (direction == -1)
                {
                    lbl_combo.pivot = UIWidget.Pivot.Right;
                    lbl_combo.transform.localPosition = new Vector3(-50, 145, 0);
                }
                else
                {
                    lbl_combo.pivot = UIWidget.Pivot.Left;
                    lbl_combo.transform.localPosition = new Vector3(70, 145, 0);
                }

                lbl_combo.gameObject.SetActive(false);
            }
        }

        private void ShowDoubleHitTime()
        {
            // The font grows 10 points per hit, so x3 is drawn at size 80.
            lbl_combo.fontSize = 50 + doubleHit *10;
            lbl_combo.text = "x" + doubleHit.ToString();
            lbl_combo.gameObject.SetActive(true);

            lbl_combo.gameObject.SetActive(true);
        }

        private void HideDoubleHitTime()
        {
            lbl_combo.gameObject.SetActive(false);
        }

        private void ShakeCamera()
        {
            if (camera_tr == null) camera_tr = Camera.main.GetComponent<TweenRotation>();

            // deta is zero at 3 hits, which gives a ±0.2 roll over 0.4 s. At 5 hits it gives ±0.3
            // over 0.5 s. From 7 hits on, the duration stays clamped at 0.6 s while the angle
            // keeps growing.
            float deta = (doubleHit - 3) * 0.05f;
            camera_tr.from = new Vector3(0, 0, -(0.2f + deta));
            camera_tr.to = new Vector3(0, 0, (0.2f + deta));
            camera_tr.duration = Mathf.Clamp(0.4f+deta, 0.4f, 0.6f);
            camera_tr.ResetToBeginning();
            camera_tr.PlayForward();
        }
    }
}
