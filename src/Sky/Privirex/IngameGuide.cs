/*
 * Runs a scripted in-level tutorial. When Guide.bGuideLevel is set, Start shows the mask and loads
 * step records from ingameGuide.json into GuideInfos, and one second later FirstGuide starts the
 * game and runs step curGuideId. Each startGuide call pauses or plays the state machine, schedules
 * that step's text bubbles as real-time coroutines and may schedule the next step; it also runs
 * step-specific actions such as highlighting a button or dropping a sheep. Step 10 tears the
 * tutorial down. The static curGuideId is shared by steps and pending coroutines, which compare
 * against it to tell whether their step is still current.
 */
namespace Sky.Privirex
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using com.melretra.yangyang.protobuf;
    using XLua;

    [Hotfix]
    [LuaCallCSharp]
    public class IngameGuide : MonoBehaviour
    {
        public GameObject Mask;
        public List<object> ingameGuideList;
        public GameObject GuideWords;
        public GameObject Finger;
        /// <summary>
        /// Set in the constructor so other code can reach the live component; each new instance
        /// overwrites it.
        /// </summary>
        public static IngameGuide instance=null;
        public List<IngameGuideInfo> GuideInfos=new List<IngameGuideInfo>();
        /// <summary>
        /// Index into GuideInfos of the running step; static, so it keeps its value across scene
        /// loads, and only step 10 resets it to 0.
        /// </summary>
        public static int curGuideId = 0;
        /// <summary>
        /// Holds the last bubble with background type 3 shown during step 1 or 5, whose fade tween
        /// is disabled so it stays fully visible.
        /// </summary>
        public static GameObject longWord=null;
        IngameGuide()
        {
            instance=this;
        }

        void Start()
        {
            // Outside a guide level the component does nothing, and the mask is left as it was.
            if (!Guide.bGuideLevel)
            {
                return;
            }
            Mask.SetActive(true);

            // Invoke fires only after Start returns, so the loop below has filled GuideInfos
            // before FirstGuide indexes it; if the JSON list is empty, GuideInfos is still empty
            // when FirstGuide runs.
            Invoke("FirstGuide", 1);

            ingameGuideList = (List<object>)GameUtil.getJson("ingameGuide.json")["ingameGuide"];
            if (ingameGuideList == null || ingameGuideList.Count == 0)
            {
                return;
            }

            for (int j = 0, max = ingameGuideList.Count; j < max; j++)
            {
                Dictionary<string, object> ingameGuide = ingameGuideList[j] as Dictionary<string, object>;
                IngameGuideInfo temp = new IngameGuideInfo();
                temp.words = (string)ingameGuide["words"];
                // The JSON parser yields integers as long, so each value is unboxed as long first;
                // bPause is then narrowed to int, and the times are stored as float seconds.
                temp.startTime =(long)ingameGuide["startTime"];
                temp.intervalTime = (long)ingameGuide["intervalTime"];
                temp.bPause = (int)(long)ingameGuide["bPause"];
                GuideInfos.Add(temp);
            }
        }

        void FirstGuide()
        {
            GameStartBDC gameStartBDC = new GameStartBDC();
            gameManager.GetInstance().GameStart(gameStartBDC);

            startGuide(curGuideId);
        }

        public void startGuide(int id)
        {
            Finger.SetActive(false);
            string[] strList = new string[] { };
            // Each ';'-separated entry reads "x:y:textId:bgType"; for example, "100:50:12:2" shows
            // localized text 12 at (100, 50) on background 2. An entry whose y field is exactly
            // "0" is skipped.
            strList = GuideInfos[id].words.Split(';');
            float time = 0;
            // A bPause of 1 freezes the state machine, but bubbles and auto-advance still fire
            // because their coroutines wait on real time.
            if (GuideInfos[id].bPause == 1)
            {
                gameManager.GetInstance().Fsm.ChangeState(GameStates.Pause);
            }
            else
            {
                gameManager.GetInstance().Fsm.ChangeState(GameStates.Play);
            }
            // Bubble times accumulate. The first entry appears at startTime and each later one
            // intervalTime after the previous, so with startTime 1, intervalTime 2 and three
            // entries they appear at 1, 3 and 5 seconds.
            for (int i = 0; i < strList.Length; i++)
            {
                if (i == 0)
                {
                    time = GuideInfos[id].startTime;
                }
                else
                {
                    time += GuideInfos[id].intervalTime;
                }
                if (strList[i].Split(':')[1] != "0")
                {
                    string[] pos = strList[i].Split(':');
                    StartCoroutine(showWords(localization.getValue(int.Parse(pos[2])), new Vector3(int.Parse(pos[0]), int.Parse(pos[1]), 0), time, int.Parse(pos[3])));
                }
                if (i == strList.Length - 1)
                {
                    // After the last entry, the next step is scheduled one interval later (7
                    // seconds in the example above). This happens only for non-pausing steps or
                    // while curGuideId is 7, and never from step 10; otherwise only a
                    // showNextGuide call moves the tutorial on.
                    if (GuideInfos[id].bPause == 0|| curGuideId==7)
                    {
                        if (id != 10)
                        {
                            StartCoroutine(showNext(time + GuideInfos[id].intervalTime));
                        }
                    }
                }
            }
            switch (id)
            {
                case 1:
                    showCommond("button_goSheep_black3");
                    break;
                case 4:
                    Invoke("downSheep4", 4);
                    break;
                case 5:
                    showCommond("button_goSheep_black3");
                    break;
                case 7:
                    break;
                case 8:
                    gameManager.GetInstance().TitleObj.transform.Find("center").Find("timeGuide").gameObject.SetActive(true);
                    break;
                // Clearing curGuideId and bGuideLevel here means a later Start of this component
                // returns early unless bGuideLevel is set again. The teardown also hides the timer
                // hint, moves the game to Prepare, restarts through EnterGuide, empties both sheep
                // cards, stores 0 under FirstGuide and clears the mask.
                case 10:
                    curGuideId = 0;
                    Guide.bGuideLevel = false;
                    gameManager.GetInstance().TitleObj.transform.Find("center").Find("timeGuide").gameObject.SetActive(false);
                    gameManager.GetInstance().Fsm.ChangeState(GameStates.Prepare);
                    gameManager.GetInstance().StartCoroutine(gameManager.GetInstance().EnterGuide());
                    sheepCardCtrl ctrl1 = gameManager.GetInstance().sheepCardCtrls[0].GetComponent<sheepCardCtrl>();
                    ctrl1.emptyCard();
                    sheepCardCtrl ctrl2 = gameManager.GetInstance().sheepCardCtrls[1].GetComponent<sheepCardCtrl>();
                    ctrl2.emptyCard();
                    PlayerPrefsManager.setVal<Int32>("FirstGuide", 0);
                    closeGuide();
                    break;
                default:
                    break;
            }
        }

        public void downSheep4()
        {
            downSheep(1, 3);
        }

        public void showNextGuide()
        {
            curGuideId++;
            startGuide(curGuideId);
        }

        IEnumerator showNext(float t)
        {
            // Real-time waiting lets the delay elapse even while the state machine is paused.
            yield return new WaitForSecondsRealtime(t);
            curGuideId++;
            startGuide(curGuideId);
        }

        public void overGuide(string Id)
        {

        }

        /// <summary>
        /// Builds a local room and runtime data for the tutorial. The second player entry copies
        /// the user's head, name and skin but carries a fixed user id; the method then loads the
        /// "level" scene.
        /// </summary>
        public static void enterGuideMode()
        {
            RoomInfo Room = new RoomInfo();
            Room.id=900;
            Room.picurl=string.Empty;
            RoomChooseMgr.Instance.CurRoom=Room;
            RuntimeGameData.Room = new EnterTableResp();
            PlayerInfo info = new PlayerInfo();
            info.headId = NetworkGameData.Users.headId;
            info.nickName = NetworkGameData.Users.nickName;
            info.skinId = NetworkGameData.Users.skinId;
            info.userId = 55555555;
            RuntimeGameData.CreatLocalRunTimeData(NetworkGameData.Users.userId, info);
            ViewManager.JumpToScene("level");
        }

        IEnumerator showWords(string words, Vector3 pos, float time, int bgType)
        {
            // Records the step at scheduling time; if curGuideId has moved on when the delay ends,
            // the bubble is dropped.
            int IngameId = curGuideId;
            yield return new WaitForSecondsRealtime(time);
            if (IngameId == curGuideId)
            {
                // A bgType of 4 shows a floating label on the object three parents up. Any other
                // value indexes typeObjs[bgType - 1] on a GuideWords clone, so it must be 1, 2 or
                // 3.
                if (bgType == 4)
                {
                    FlyLblCtrl.Show(words, 0, 2, 100, Vector3.zero, new Vector3(2, 2, 2), new Color(255, 255, 0), this.transform.parent.parent.parent.gameObject);
                }
                else
                {
                    GameObject word = Instantiate(GuideWords, this.transform) as GameObject;
                    word.GetComponentInChildren<UILabel>().text = words;
                    word.transform.localPosition = pos;

                    if (bgType == 3)
                    {
                        if (curGuideId == 1 || curGuideId == 5)
                        {
                            longWord = word;
                            word.GetComponent<TweenAlpha>().enabled = false;
                            word.GetComponent<UIWidget>().alpha = 1;
                        }
                        word.GetComponentInChildren<UILabel>(true).color = new Color(255, 255, 255, 255);
                    }
                    else
                    {
                        // Mirrors the background horizontally unless x is below 200: an x of 100
                        // gives scale 1 and an x of 300 gives -1.
                        word.GetComponent<wordItem>().typeObjs[bgType - 1].transform.localScale = new Vector3(pos.x < 200 ? 1 : -1, 1, 1);
                    }
                    word.GetComponent<wordItem>().typeObjs[bgType - 1].SetActive(true);
                }
            }
        }

        void showCommond(string ComName)
        {
            Mask.SetActive(true);
            Transform commond = GameObject.Find(ComName).transform;
            Transform cloneCom = Instantiate(commond);
            // The clone first takes the original's parent and local transform, which puts it at
            // the button's world position. Assigning parent keeps world position, so moving it
            // under the mask keeps it over the button.
            cloneCom.parent = commond.parent;
            cloneCom.localPosition = commond.localPosition;
            cloneCom.localRotation = commond.localRotation;
            cloneCom.localScale = commond.localScale;
            cloneCom.parent = Mask.transform;
            cloneCom.transform.localPosition = new Vector3(cloneCom.transform.localPosition.x, cloneCom.transform.localPosition.y, -1);
            cloneCom.GetComponent<HoverRelease>().ButtonBlink();
            // A depth of 250 draws the clone above NGUI widgets of lower depth.
            cloneCom.GetComponent<UISprite>().depth = 250;
            Finger.SetActive(true);
            // The offset is along z only, so the finger shares the clone's x and y.
            Finger.transform.transform.localPosition = cloneCom.transform.localPosition + new Vector3(0, 0, 174);
        }

        void closeGuide()
        {
            // Removes every clone parented to the mask, such as highlighted buttons, before hiding
            // it.
            NGUITools.DestroyChildren(Mask.transform);
            Mask.SetActive(false);
        }

        void showDescription(string Words)
        {
            
        }

        /// <summary>
        /// Queues five sheep (ids 1 to 5) for the main team's first player and four (ids 6 to 9)
        /// for the vice team's first player. The loops copy each entry, so the command holds its
        /// own Sheepobject instances.
        /// </summary>
        public void AddSheep()
        {
            Sheepobject[] sheepobjectlist1 = new Sheepobject[5];
            sheepobjectlist1[0] = new Sheepobject { id = 1, type = 1 };
            sheepobjectlist1[1] = new Sheepobject { id = 2, type = 5};
            sheepobjectlist1[2] = new Sheepobject { id = 3, type = 5 };
            sheepobjectlist1[3] = new Sheepobject { id = 4, type = 2 };
            sheepobjectlist1[4] = new Sheepobject { id = 5, type = 3 };
            Sheepobject[] sheepobjectlist2 = sheepobjectlist1;
            Sheepobject[] sheepobjectlist3 = new Sheepobject[4];
            sheepobjectlist3[0] = new Sheepobject { id = 6, type = 4 };
            sheepobjectlist3[1] = new Sheepobject { id = 7, type = 3 };
            sheepobjectlist3[2] = new Sheepobject { id = 8, type = 2 };
            sheepobjectlist3[3] = new Sheepobject { id = 9, type = 1 };
            Sheepobject[] sheepobjectlist4 = sheepobjectlist3;

            AddSheepInQueueBDC addSheep = new AddSheepInQueueBDC();
            addSheep.addSheepInfo.Add(new UserSheeps());
            for (int i = 0; i < sheepobjectlist2.Length; i++)
            {
                addSheep.addSheepInfo[0].sheepobject.Add(new Sheepobject { id = sheepobjectlist2[i].id, type = sheepobjectlist2[i].type });
                addSheep.addSheepInfo[0].userId = RuntimeGameData.MainTeam[0].playerInfo.userId;
            }
            addSheep.addSheepInfo.Add(new UserSheeps());
            for (int i = 0; i < sheepobjectlist4.Length; i++)
            {
                addSheep.addSheepInfo[1].sheepobject.Add(new Sheepobject { id = sheepobjectlist4[i].id, type = sheepobjectlist4[i].type });
                addSheep.addSheepInfo[1].userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
            }
            gameManager.GetInstance().ProcessCommnd<AddSheepInQueueBDC>(addSheep);
        }

        /// <summary>
        /// A team of 0 selects the main team's first player; any other value selects the vice
        /// team's.
        /// </summary>
        public void downSheep(int team,int lineId)
        {
            SetDownSheepBDC downSheep = new SetDownSheepBDC();
            switch (team)
            {
                case 0:
                    downSheep.userId = RuntimeGameData.MainTeam[0].playerInfo.userId;
                    break;
                default:
                    downSheep.userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
                    break;
            }
            downSheep.lineId = lineId;
            gameManager.GetInstance().ProcessCommnd(downSheep);
        }

        /// <summary>
        /// Wraps one sheep id and a score increment into a single remove command.
        /// </summary>
        public void removeSheep(int sheepID,int score)
        {
            RemoveSheepBDC removeSheep = new RemoveSheepBDC();
            Score tempScore = new Score();
            removeSheep.score = tempScore;
            removeSheep.score.addScore = score;
            removeSheep.sheepId.Add(sheepID);
            gameManager.GetInstance().ProcessCommnd(removeSheep);
        }
    }

    [Hotfix]
    [LuaCallCSharp]
    public class IngameGuideInfo
    {
        public string words;
        public float startTime;
        public float intervalTime;
        public int bPause;
    }
}
