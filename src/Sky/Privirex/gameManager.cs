/*
 * Runs one match of a two-sided, lane-based sheep game: it builds the scene in Awake, drives a
 * game-state machine (Prepare, Play, Pause, Over) and a separate mode machine (Normal, Crazy,
 * Overtime), and renders the match clock and countdowns. Numbered server commands enter through
 * addCommndtoList, which keeps them in a strictly consecutive list and asks for a re-send when a
 * gap appears. PlayFixedUpdate then replays one command per fixed step against a local clock
 * anchored to the first command, fast-forwarding the game at timeScale 20 while it lags. The
 * per-prop handlers are registered in PrepareEnter. A settle report ends the match through
 * gameOver.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using QFramework;
using Sky.Privirex;
using UniEventDispatcher;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
public class gameManager : MonoBehaviour
{
    /// <summary>
    /// Cleared by NetWorkDisconnect and set again by NetWorkReconnect; while it is false,
    /// Play_Update and Play_FixedUpdate return at once, so neither the clock nor the command replay
    /// advances.
    /// </summary>
    public bool bCanConnect = true;
    enum AILv
    {
        AIlvOff = 0,
        AILv1 = 1,
        AILv2 = 2,
        AILv3 = 3,
    }

    /// <summary>
    /// True only while PlayFixedUpdate is fast-forwarding at timeScale 20 to catch up with a
    /// command whose server time is ahead of the local clock.
    /// </summary>
    private bool speedMode = false;
    public bool bSpeedMode
    {
        get { return speedMode; }
        set { speedMode = value; }
    }


    /// <summary>
    /// While true, PlayFixedUpdate skips its stale-heartbeat check, so no re-send request is made
    /// after the match has ended.
    /// </summary>
    private bool bGameOver = false;
    public bool BGameOver
    {
        get { return bGameOver; }
        set { bGameOver = value; }
    }

    public GameObject loading;
    public UIProgressBar progressloading;

    /// <summary>
    /// Active buffs, filled and emptied only through the EVENT_ADDBUFF and EVENT_REMOVEBUFF
    /// listeners that GameStart registers; addBuff keeps at most one entry per lane and type.
    /// </summary>
    private List<Buff> _buff = new List<Buff>();
    public List<Buff> Buff
    {
        get { return _buff; }
        set { _buff = value; }
    }

    public GameObject rock;

    /// <summary>
    /// Extra seconds added on top of fightTime; each entry into overtime adds 30, and
    /// Overtime_Update counts down against the sum.
    /// </summary>
    public int OverGameLimmitTime = 0;
    public GameObject ufo;

    /// <summary>
    /// Heartbeat time taken from GameMain; PlayFixedUpdate and the re-send logic compare it with
    /// the systemTime of the received commands.
    /// </summary>
    public long lastKeepAliveTime
    {
        get
        {
            return GameMain.lastAliveTime;
        }
    }

    /// <summary>
    /// Both machines are bound to this component in Awake, and the library looks up methods named
    /// after a state (Play_Enter, Play_Update, Overtime_Update, Pause_Exit and so on) and calls
    /// them on state changes and on Unity's update ticks.
    /// </summary>
    private MonsterLove.StateMachine.StateMachine<GameStates> fsm;
    private MonsterLove.StateMachine.StateMachine<GameMode> mode_fsm;

    public MonsterLove.StateMachine.StateMachine<GameMode> Mode_fsm
    {
        get { return mode_fsm; }
        set { mode_fsm = value; }
    }

    public MonsterLove.StateMachine.StateMachine<GameStates> Fsm
    {
        get { return fsm; }
        set { fsm = value; }
    }

    /// <summary>
    /// Read in PrepareEnter through GameUtil.getJson; its keys supply overGameScore and username.
    /// </summary>
    string path = "GameCtrl.json";
    Dictionary<string, object> ScoreJson;
    public int overGameScore = 0;
    /// <summary>
    /// Static, so the value read from the json in PrepareEnter remains visible to every later scene
    /// until it is read again.
    /// </summary>
    public static string username = "AAA60";

    /// <summary>
    /// Moves the UI camera along z so that a 960-unit half-width fits the screen: the half-width in
    /// pixels is 1080 * aspect / 2. At 16:9 (aspect 1.778) that gives 960, so z = -1110; at aspect
    /// 2.0 it gives 1080, so z = -1110 * 960 / 1080 ≈ -987.
    /// </summary>
    public void AdjustCameraDis()
    {
        float basicHeight = 1110;
        float basicWidth = 1920 / 2;
        float ratio = Camera.main.aspect;
        float width = 1080 * ratio / 2;
        float uiCameraz = (-basicHeight) * (basicWidth / width);
        int r = 133;
        // Two aspect ratios bypass the formula. At 4:3, (int)(1.333 * 100) = 133 gives -1380
        // instead of the formula's -1480; at 3:2, 150 gives -1255 instead of about -1316.
        if ((int)(ratio * 100) == r)
        {
            uiCameraz = -1380;
        }
        r = 150;
        if ((int)(ratio * 100) == r)
        {
            uiCameraz = -1255;
        }
        uiCamera.localPosition = new Vector3(uiCamera.localPosition.x, uiCamera.localPosition.y, uiCameraz);
    }
    public GameObject[] sheepCardCtrls;

    /// <summary>
    /// Accepted server commands in sequence order; addCommndtoList only appends the command whose
    /// sequence is exactly one past the last stored one.
    /// </summary>
    List<object> gameCommnd = new List<object>();
    /// <summary>
    /// One-based position of the next command in gameCommnd to replay; PlayFixedUpdate advances it
    /// only after that command has been processed.
    /// </summary>
    int sequence = 1;

    /// <summary>
    /// Local Time.time in milliseconds when the first command was accepted; together with
    /// netStartTime it maps server time onto the local clock.
    /// </summary>
    public int gameStartTime = 0;
    /// <summary>
    /// systemTime of the first accepted command; zero means no command has been accepted yet, and
    /// addCommndtoList uses that to start the clock UI once.
    /// </summary>
    public long netStartTime = 0;
    //最后一条命令发出的时间
    public long lastNetTime = 0;
    //补点误差
    public long makeUpTime = 0;
    //最后一次重连请求的时间
    public long lastReGetTime = 0;

    public int realStartTime = 0;
    public bool bfast = false;

    long _userid = 0;

    private static gameManager instance;

    public GameObject GameMask;
    public GameOverViewHandler overView;
    public UILabel CountZeroObj;
    public UISprite tickCountdown;

    /// <summary>
    /// Returns the cached component, or searches the scene when the cache is empty. It returns null
    /// after logging an error if no active gameManager exists, and PrepareEnter clears the cache so
    /// the next call searches again.
    /// </summary>
    public static gameManager GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(gameManager)) as gameManager;
            if (!instance)
                Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
        }


        return instance;
    }


    public GameObject PropBag;

    /// <summary>
    /// Handles the resource-loaded broadcast: on a SUCCESS result, and only if the game state has
    /// left NULL, it answers with a ResourceLoadedReq. It returns true on every path, including
    /// failures.
    /// </summary>
    private bool ResourceLoadBDC(NotifyProtocol notifyPro)
    {
        if (notifyPro.result == ProtocolConsts_Fields.SUCCESS)
        { 
            //加载资源完成通知
            if(Fsm.State != GameStates.NULL)
            {
                ResourceLoadedReq ls = new ResourceLoadedReq();
                NetWorkManager.GetInstance().SendMessage<ResourceLoadedReq>(ls);
            }
        }
        return true;
    }

    // Use this for initialization
    void Start()
    {
        // Start runs after Awake, so these registrations come after the invite handler and the
        // state machines set up in Awake; OnDestroy removes each of them again.
        MSG_CommndManager.getInstance().registerCommndType(503, typeof(ResourceLoadBDC), ResourceLoadBDC);
        NetWorkManager.GetInstance().NetWorkDisconnect += NetWorkDisconnect;
        NetWorkManager.GetInstance().NetWorkReconnect += NetWorkReconnect;
        GameStartHandler.Instance.ShowAnim();
        // The guide level plays a 60-second match and every other match plays 180 seconds; the
        // field initializer's 180 only applies until this runs.
        fightTime = Guide.bGuideLevel ? 60 : 180;
    }

    public void canPlay(bool b)
    {
        bPlay = b;
    }

    /// <summary>
    /// After a successful login, a response that carries room info leads to a request to re-enter
    /// that room and table.
    /// </summary>
    void loginCall(NotifyProtocol resp)
    {
        Debuger.Log("game loginCall ");
        if (resp.loginResp.roomInfo != null)
        {
            MatchMgr.Instance.ReEnterTableReq(resp.loginResp.roomInfo.id, resp.loginResp.tableId);
        }
    }

    /// <summary>
    /// Handles an invite broadcast only when its protocol id is registered and the result is
    /// SUCCESS, and returns false otherwise. For a handleMsg of 1 it replies at once to the inviter
    /// with handleMsg 4; the other values are accepted without any action.
    /// </summary>
    bool receiveInvitemessageBDC(NotifyProtocol _msg)
    {
        if (MSG_CommndManager.getInstance().commndType.ContainsKey(_msg.protocolId) && _msg.result == ProtocolConsts_Fields.SUCCESS)
        {
            InvitemessageBDC invitemessage = _msg.invitemessageBDC;
            int handleMsg = invitemessage.handleMsg;
            switch (handleMsg)
            {
                case 1:
                    AgreeInvitemessageReq ss = new AgreeInvitemessageReq()
                    {
                        inviterid = invitemessage.playerInfo.userId,
                        handleMsg=4

                    };

                    NetWorkManager.GetInstance().SendMessage<AgreeInvitemessageReq>(ss);
                    break;
                case 2:
                //拒绝挑战
                    break;
                case 3:
                    break;
                case 4:
                    
                    break;
                default:
                    break;
            } 
            return true;

        }
        return false;
    }


    private bool bClickSheepIcon = false;
    /// <summary>
    /// World-y heights for UFO spawns, one for each child prop0 to prop2 under PropBag; Awake fills
    /// them in and the UFO handler picks one at random.
    /// </summary>
    private int[] ufoGoPoint = new int[] { 1, 1, 1 };
    /// <summary>
    /// Awake sets up the scene before any state-machine callback can fire: it registers the invite
    /// handler, loads a replay when one is active, places the ground rocks, creates both state
    /// machines and measures the UFO heights.
    /// </summary>
    void Awake()
    {
        MSG_CommndManager.getInstance().registerCommndType(310, typeof(InvitemessageBDC), receiveInvitemessageBDC);
        LoginMgr.Instance.SuccessNotify += loginCall;
        Debuger.Log("gameManager Awake");

        if (replay.GetInstance().isreplay)
        {
            replay.GetInstance().readRecording(true);
        }
        // The first rock reuses the scene template and every further rock is a clone under the
        // same parent. All of them are positioned relative to the first main-team player, so
        // MainTeam must be non-empty whenever rocks exist.
        if(RuntimeGameData.GameGroundRock != null)
        {
            for (int i = 0; i < RuntimeGameData.GameGroundRock.Count; i++)
            {
                if (i == 0)
                {
                    rock.SetActive(true);
                    rock.transform.localPosition = PropObject.getPropPos(RuntimeGameData.MainTeam[0].playerInfo.userId, RuntimeGameData.GameGroundRock[i].lineId, RuntimeGameData.GameGroundRock[i].posX);
                }
                else
                {
                    GameObject obj = Instantiate<GameObject>(rock.gameObject, rock.transform.parent) as GameObject;
                    obj.transform.localPosition = PropObject.getPropPos(RuntimeGameData.MainTeam[0].playerInfo.userId, RuntimeGameData.GameGroundRock[i].lineId, RuntimeGameData.GameGroundRock[i].posX);
                }
            }
        }

        // The game machine starts in NULL and the mode machine in Normal; startGameAniOver later
        // moves the game machine into Prepare.
        fsm = MonsterLove.StateMachine.StateMachine<GameStates>.Initialize(this, GameStates.NULL);
        Mode_fsm = MonsterLove.StateMachine.StateMachine<GameMode>.Initialize(this, GameMode.Normal);
        // Each height is PropBag's local y plus the local y of its child; the loop needs children
        // named prop0, prop1 and prop2, one per array slot.
        for (int i = 0; i < ufoGoPoint.Length; i++)
        {
            ufoGoPoint[i] = (int)(PropBag.transform.localPosition.y + PropBag.transform.FindChild("prop" + i).transform.localPosition.y);
        }

    }

    /// <summary>
    /// Called when the opening animation finishes; entering Prepare triggers Prepare_Enter and with
    /// it the whole match setup.
    /// </summary>
    public void startGameAniOver()
    {
        fsm.ChangeState(GameStates.Prepare);
    }

    /// <summary>
    /// Entered through the mode machine when a mode-change command carries mode 1; gameOver hides
    /// the red side and the word again.
    /// </summary>
    void Crazy_Enter()
    {
        RedSide.SetActive(true);
        CrazyWord.SetActive(true);
        SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.DiDa);
        alert.SetActive(true);
    }

    /// <summary>
    /// Adds 30 seconds each time. ProcessCommnd(GameModeChangeBDC) also calls it directly when
    /// overtime is already running, so repeated overtime commands keep extending the limit.
    /// </summary>
    void Overtime_Enter()
    {
        OverGameLimmitTime += 30;
    }

    /// <summary>
    /// Runs while the mode machine is in Overtime and takes over the clock from Play_Update.
    /// Example: fightTime 180 and two overtime entries (60) give 240; with 250 s elapsed, time =
    /// -10 and the labels show 00:00.
    /// </summary>
    void Overtime_Update()
    {
        int limmitTime = fightTime;
        int newtimeLimmit = limmitTime + OverGameLimmitTime;
        int timePast = (int)((Time.time * 1000 + makeUpTime - gameStartTime) / 1000);
        int time = newtimeLimmit - timePast;
        // Integer division truncates toward zero, so -30 / 60 is 0; together with Max(time, 0) a
        // negative remainder always renders as 00:00.
        int min = Mathf.Max(time / 60, 0);
        int sec = Math.Max(time, 0) % 60;
        timeLabel1.GetComponent<UILabel>().text = (min / 10).ToString();
        timeLabel2.GetComponent<UILabel>().text = (min % 10).ToString();
        timeLabel3.GetComponent<UILabel>().text = (sec / 10).ToString();
        timeLabel4.GetComponent<UILabel>().text = (sec % 10).ToString();
        // firstChange is shared with Play_Update, so the orange outline on the seconds digits is
        // applied only once per match, by whichever clock first reaches 60 seconds or less.
        if (time <= 60 && firstChange == true)
        {
            firstChange = false;
            timeLabel3.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline8;
            timeLabel3.GetComponent<UILabel>().effectDistance = new Vector2(3f, 3f);
            timeLabel3.GetComponent<UILabel>().effectColor = new Color(0xC8 / 255f, 0x48 / 255f, 0x20 / 255f);
            timeLabel4.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline8;
            timeLabel4.GetComponent<UILabel>().effectDistance = new Vector2(3f, 3f);
            timeLabel4.GetComponent<UILabel>().effectColor = new Color(0xC8 / 255f, 0x48 / 255f, 0x20 / 255f);
        }

        TickCountdown(time);
    }
    /// <summary>
    /// timeScale 0 freezes Time.time, so both clocks and the command replay comparison stop
    /// advancing until Pause_Exit restores 1.
    /// </summary>
    void Pause_Enter()
    {
        Time.timeScale = 0;
    }

    void Pause_Exit()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// Coroutine for the guide: every half second while the game is still in Prepare, it repeats
    /// the enter-table and ready requests and stops once the state changes.
    /// </summary>
    public IEnumerator EnterGuide()
    {
        while (Fsm.State == GameStates.Prepare)
        {
            yield return new WaitForSeconds(0.5f);
            MatchMgr.Instance.EnterTableReq(900);
            MatchMgr.Instance.PlayerGetReadyReq();
        }
    }
    /// <summary>
    /// Chooses the data source for the match: a replay reads its recording, a normal match tells
    /// the server that its resources are loaded, and the guide adds its sheep locally. PrepareEnter
    /// then registers the prop handlers.
    /// </summary>
    void Prepare_Enter()
    {
        Debug.Log("lastKeepAliveTime = " + lastKeepAliveTime);

        if (_userid == 0 && NetworkGameData.Users != null && NetworkGameData.Users.userId != 0)
            _userid = NetworkGameData.Users.userId;


        if (replay.GetInstance().isreplay == true)
        {
            Surrender.GetComponent<UISprite>().spriteName = "Level_exit";
            replay.GetInstance().readRecording();
        }
        else if (!Guide.bGuideLevel)
        {
            ResourceLoadedReq commdReq = new ResourceLoadedReq();
            NetWorkManager.GetInstance().SendMessage<ResourceLoadedReq>(commdReq);
        }
        else
        {
            IngameGuide.instance.AddSheep();
        }
        Debuger.LogError("进入准备状态");

        PrepareEnter();
        // When the network layer is already flagged for a re-get, the full command stream is
        // requested again starting from sequence 1.
        if (NetWorkManager.GetInstance().isReGet)
        {
            Debuger.LogError("重连");
            sendGameReGetCommndReq(1);
        }

        // If a GameStartBDC already sits in the command list, replay begins at once instead of
        // waiting for the next fixed step in Play.
        int findIndex = gameCommnd.FindIndex(c => c.GetType() == typeof(GameStartBDC));
        if (findIndex > -1)
            GetInstance().PlayFixedUpdate();


    }

    /// <summary>
    /// CountZero reschedules itself each second until its label reads go.
    /// </summary>
    void CountDown_Enter()
    {
        CountZero();
    }



    private int fightTime = 180;

    void Play_Enter()
    {
        TitleObj.SetActive(true);
        Surrender.SetActive(true);
        ///修改投降按钮
		if (Option.TestDebug) {
			// Debug builds get a second surrender button, 200 units to the left, whose click goes
			// to the surrender-win handler instead of the normal one.
			GameObject temp = NGUITools.AddChild(Surrender.transform.parent.gameObject, Surrender);
			UIRect tempPos = Surrender.GetComponent<UIRect> ();
			temp.GetComponent<UIRect> ().leftAnchor.absolute = tempPos.leftAnchor.absolute - 200;
			temp.GetComponent<UIRect> ().rightAnchor.absolute = tempPos.rightAnchor.absolute - 200;
            temp.GetComponent<UIButton>().onClick.Clear();
            temp.GetComponent<UIButton>().onClick.Add(new EventDelegate(SurrenderHandler.Instance.onClickSurrendWin));
		}
    }

    private bool firstChange = true;

    /// <summary>
    /// Per-frame work in Play: draw the normal clock, update the reconnect progress bar and move a
    /// dragged sheep icon. When a disconnect clears bCanConnect, all of it stops.
    /// </summary>
    void Play_Update()
    {
        if (!bCanConnect)
            return;
        // In Overtime the clock is drawn by Overtime_Update against the extended limit, so drawing
        // it here as well would overwrite it.
        if (Mode_fsm.State != GameMode.Overtime)
        {
            int limmitTime = fightTime;
            int timePast = (int)((Time.time * 1000 + makeUpTime - gameStartTime) / 1000);
            // GameObject.Find only returns active objects, so nothing is drawn until an active
            // object named time1 exists. Example: fightTime 180, gameStartTime 5000, Time.time 70
            // → timePast 65, time 115, shown as 01:55.
            if (GameObject.Find("time1") != null)
            {
                int time = limmitTime - timePast;
                int min = Mathf.Max(time / 60, 0);
                int sec = Math.Max(time, 0) % 60;
                timeLabel1.GetComponent<UILabel>().text = (min / 10).ToString();
                timeLabel2.GetComponent<UILabel>().text = (min % 10).ToString();
                timeLabel3.GetComponent<UILabel>().text = (sec / 10).ToString();
                timeLabel4.GetComponent<UILabel>().text = (sec % 10).ToString();
                if (time <= 60 && firstChange == true)
                {
                    firstChange = false;
                    timeLabel3.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline8;
                    timeLabel3.GetComponent<UILabel>().effectDistance = new Vector2(3f, 3f);
                    timeLabel3.GetComponent<UILabel>().effectColor = new Color(0xC8 / 255f, 0x48 / 255f, 0x20 / 255f);
                    timeLabel4.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline8;
                    timeLabel4.GetComponent<UILabel>().effectDistance = new Vector2(3f, 3f);
                    timeLabel4.GetComponent<UILabel>().effectColor = new Color(0xC8 / 255f, 0x48 / 255f, 0x20 / 255f);
                }
                TickCountdown(time);
            }
        }
        
        // While the reconnect overlay is up, the bar shows how far replay has reached. With 40
        // commands and sequence 21 it reads 0.5, and the overlay closes once sequence + 1 reaches
        // 40, that is, at sequence 39.
        if (loading.activeSelf == true)
        {
            progressloading.value = 1.0f * (sequence - 1) / gameCommnd.Count;
            if (sequence + 1 >= gameCommnd.Count)
            {
                Debuger.Log("重连追时间完成");
                loading.SetActive(false);
                if (LoadingHandler.Instance)
                    LoadingHandler.Instance.Out(true);
            }
        }

        // Set by headIconPress. The clone follows the pointer and keeps the screen depth of this
        // component's own position, so it stays in the same plane while it is dragged.
        if (bClickSheepIcon)
        {
            var screenPos = UICamera.mainCamera.WorldToScreenPoint(transform.position);
            var temp1 = UnityEngine.Input.mousePosition;

            var curScreenPos = new Vector3(temp1.x, temp1.y, screenPos.z);
            var worldPos = UICamera.mainCamera.ScreenToWorldPoint(curScreenPos);
            goSheepIconClone.transform.position = worldPos;
        }

    }


    /// <summary>
    /// FixedUpdate of the Play state; the command replay runs here, not in Update, so that at most
    /// one command is processed per fixed step.
    /// </summary>
    void Play_FixedUpdate()
    {
        if (!bCanConnect)
            return;

        PlayFixedUpdate();
       
    }


    /// <summary>
    /// Match setup: reads the score and username json, registers one handler for each prop type
    /// with PropObjectManager, initialises sheepCtrl and starts the two angry-sheep coroutines.
    /// </summary>
    void PrepareEnter()
    {
        // Clearing the cached singleton makes the next GetInstance call search the scene again.
        instance = null;
        realStartTime = (int)(Time.realtimeSinceStartup * 1000);
        ScoreJson = GameUtil.getJson(path);
        overGameScore = Convert.ToInt32(ScoreJson["overGameScore"]);
		overGameScore = 500000;
        username = Convert.ToString(ScoreJson["username"]);
        PropObjectManager.GetInstance().AddpropEffectFun();
        // Shared by both card-refresh props. Each affected player's card is reset at once, and the
        // icons are rebuilt only in the callback that runs after the refresh animation.
        PropObjectManager.ReceiveUsePropBDCFun propFun1 = new PropObjectManager.ReceiveUsePropBDCFun((msg) =>
        {
            for (int i = 0; i < msg.newSheepQueue.Count; i++)
            {
                getCardCtrl(msg.newSheepQueue[i].userId).resetCard(sheepCard.converTypeToSheepCard(msg.newSheepQueue[i].sheepobject));
                // A for-loop variable is shared by every closure created in the loop, so the index
                // is copied; without the copy each callback would read the final value of i.
                int temp = i;
                Action callback = ()=>{
                    Debuger.LogError("i = "+temp);
                    Debuger.LogError("newSheepQueue count = " + msg.newSheepQueue.Count);
                    Debuger.LogError("userId = " + msg.newSheepQueue[temp].userId);
                    Debuger.LogError("CardCtrl = " + getCardCtrl(msg.newSheepQueue[temp].userId));
                    getCardCtrl(msg.newSheepQueue[temp].userId).sheepIconInit();
                };
                if (msg.propType == yangyang.Type.PropType.REFESH_ENEMY_CARD)
                {
                    UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_REFESH_ENEMY_CARD, msg.newSheepQueue[i].userId, true, callback);
                }
                else if (msg.propType == yangyang.Type.PropType.REFESH_MY_CARD)
                {
                    UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_REFESH_MY_CARD,msg.newSheepQueue[i].userId,true, callback);
                }
            }
          
            return true;
        });
        PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.REFESH_MY_CARD, propFun1);
        // The result of registration is kept and logged so that a failed registration of this
        // handler can be seen.
        bool isreg2003 = PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.SPEED_DOUBLE, (msg) =>
        {
            for (int i = 0; i < msg.sheepId.Count; i++)
            {
                Debuger.Log("SPEED_DOUBLE sheepId = " + msg.sheepId[i]);
                sheep _sheep = sheep.getSheep(msg.sheepId[i]);
                if (_sheep)
                {
                    _sheep._sheepinfo.velocity *= 2;
                    sheepCtrl.getListSpeed(sheepCtrl.GetListWithSheep(_sheep));
                    GameObject wind = _sheep.wind;
                    GameObject sheepWind = _sheep.SheepWind;
                    wind.SetActive(true);
                    if (_sheep._sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        // Only the local player's sheep flip the x scale of both wind effects.
                        // Resetting the tween's end value to the flipped scale keeps the running
                        // TweenScale from undoing the flip.
                        sheepWind.transform.localScale = new Vector3(sheepWind.transform.localScale.x * -1, sheepWind.transform.localScale.y, sheepWind.transform.localScale.z);
                        wind.transform.localScale = new Vector3(wind.transform.localScale.x * -1, wind.transform.localScale.y, wind.transform.localScale.z);
                        wind.GetComponent<TweenScale>().SetEndToCurrentValue();
                    }
                }
            }
            return true;
        });
        Debuger.Log("注册加速结果 " + isreg2003);
        PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.REFESH_ENEMY_CARD, propFun1);
        // Wind and double-score props do not change anything here; they raise EVENT_ADDBUFF for
        // each target, and addBuff records one buff per lane and type.
        PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.WIND, (msg) =>
        {
            for (int i = 0; i < msg.tagUserId.Count; i++)
            {
                NotificationCenter.GetInstance().DispatchEvent("EVENT_ADDBUFF", new Buff(msg.tagUserId[i], BUFFType.WIND, msg.lineId));
            }

            return true;
        });
        // Each ground prop is passed on as a one-element range, so creatPropFromGroundProp is
        // called once for each trap.
        PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.TRAP, (msg) =>
        {
            Debuger.Log("处理陷阱");
            for (int i = 0; i < msg.groundProps.Count; i++)
            {
                Debuger.Log("生成陷阱" + msg.groundProps[i].objectId);
                PropObjectManager.GetInstance().creatPropFromGroundProp(msg.groundProps.GetRange(i, 1), msg.userId);
            }
            return true;
        });
        // For each targeted sheep that still exists, a UFO is spawned and aimed at it. Each spawn
        // also freezes time and switches the game state to Pause.
        bool isregUfo = PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.UFO, (msg) =>
        {
            Debuger.Log("处理ufo");
            for (int i = 0; i < msg.sheepId.Count; i++)
            {
                // The sign gives the side the UFO enters from: -1 for the main team's first
                // player, 1 for the vice team's first player, and 0 for any other user, which
                // spawns it at x 0 with no tilt.
                int sign = 0;
                if (msg.userId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                {
                    sign = -1;
                }
                else if (msg.userId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                {
                    sign = 1;
                }
                Debuger.Log("处理ufo sheepid = " + msg.sheepId[i]);
                sheep _sheep = sheep.getSheep(msg.sheepId[i]);
                if (_sheep)
                {
                    GameObject obj = Instantiate<GameObject>(this.ufo);
                    obj.GetComponent<ufo>().tagSheep = _sheep.gameObject;
                    obj.transform.parent = _sheep.transform.parent;
                    // x is ±1000 in world units; y is one of the three measured heights, because
                    // Random.Range with int arguments excludes the upper bound (0 to 2).
                    obj.transform.position = new Vector3(1000 * sign, ufoGoPoint[UnityEngine.Random.Range(0, ufoGoPoint.Length)], 0);
                    obj.transform.localEulerAngles = new Vector3(0, 0, 20 * sign);
                    OnApplicationPause(true);
                    Fsm.ChangeState(GameStates.Pause);
                }
            }
            return true;
        });
        Debuger.Log("注册ufo结果 " + isregUfo);
        PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.DOUBLE_SCORE, (msg) =>
        {
            for (int i = 0; i < msg.tagUserId.Count; i++)
            {
                NotificationCenter.GetInstance().DispatchEvent("EVENT_ADDBUFF", new Buff(msg.tagUserId[i], BUFFType.DOUBLE_SCORE, msg.lineId));
            }
            return true;
        });

        // durationTime is divided by 1000f before it reaches AddLockCD, so 5000 becomes 5.0.
        PropObjectManager.GetInstance().registerUsePropBDC(yangyang.Type.PropType.ADD_ENEMY_CD, (msg) =>
        {
            for (int i = 0; i < msg.tagUserId.Count; i++)
            {
                getCardCtrl(msg.tagUserId[i]).AddLockCD(msg.durationTime / 1000f, msg.tagUserId[i]);

                UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_ADD_ENEMY_CD,msg.tagUserId[i],true);
            }
            return true;
        });

        // Both coroutines restart themselves for as long as this component lives. They use scaled
        // time, so they stall whenever timeScale is 0.
        sheepCtrl.Init();
        StartCoroutine(CheckAngry());
        StartCoroutine(ShowAngry());
        
    }

    /// <summary>
    /// About 60 times per scaled second, the sheep with a bubble type are ordered by bubble
    /// priority and at most MaxNum of them play the angry animation.
    /// </summary>
    IEnumerator ShowAngry()
    {
        yield return new WaitForSeconds(1f / 60);
		int maxNum = QSingleton<BubbleMgr>.Instance.bubbleJson.MaxNum;
		List<sheep> canAngrySheeps = sheep.sheepList.FindAll (c => c.bubble_type != BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_NULL);
		// Returning 1 when BUBBLE_priority(left, right) holds sorts left after right. Pairs that
		// neither check decides get a random -1, 0 or 1, so their order can change on every pass.
		canAngrySheeps.Sort((left, right) => {
			if(left.BUBBLE_priority(left.bubble_type, right.bubble_type)) {
				return 1;
			}else if(right.BUBBLE_priority(left.bubble_type, right.bubble_type)) {
				return -1;
			}
			return UnityEngine.Random.Range(-1,2);
		});
		for (int i = 0; i < canAngrySheeps.Count; i++) {
			if (i >= maxNum)
				break;
			canAngrySheeps[i].PlayAngryAnim();
		} 
		// Each pass starts a new coroutine and lets the current one end, which gives an endless
		// loop without holding a while loop.
		StartCoroutine(ShowAngry());
    }

	/// <summary>
	/// Once per scaled second, every sheep in sheep.sheepList runs its own angry check.
	/// </summary>
	IEnumerator CheckAngry() {
		yield return new WaitForSeconds (1);
		for (int i = 0; i < sheep.sheepList.Count; i++) {
			sheep.sheepList[i].CheckAngry();
		} 
		StartCoroutine(CheckAngry());
	}


    /// <summary>
    /// A non-null start message shows the prop bag only in the prop room and hides it otherwise.
    /// Then the buff listeners are registered and the game enters Play.
    /// </summary>
    public bool GameStart(GameStartBDC gameStartBDC)
    {
        if (gameStartBDC != null)
        {
            if(RoomChooseMgr.Instance.curRoom.id == Consts_Fields.ROOM_TYPE_PROP)
            {
                PropBag.SetActive(true);
            }
            else
            {
                PropBag.SetActive(false);
            }
        }
        
        Debuger.Log("游戏开始");
        NotificationCenter.GetInstance().AddEventListener("EVENT_ADDBUFF", addBuff);
        NotificationCenter.GetInstance().AddEventListener("EVENT_REMOVEBUFF", RemoveBuff);
        fsm.ChangeState(GameStates.Play);

        return true;

    }

	/// <summary>
	/// Stores the report in RuntimeGameData before gameOver runs, so the result view can read it.
	/// </summary>
	public bool SettleRepot(SettleRepotBDC settleRepot)
	{
       
		RuntimeGameData.SettleRepot =settleRepot;
        gameOver();
		return true;

	}
	/// <summary>
	/// Acts only on a SUCCESS result and returns true either way.
	/// </summary>
	public bool SettleRepot(NotifyProtocol notifyPro)
	{
		NotifyProtocol _msg = notifyPro;
		if(_msg.result == ProtocolConsts_Fields.SUCCESS)
			SettleRepot(_msg.settleRepotBDC);
		return true;
	}

    /// <summary>
    /// Each call first disables play, then steps the label from a number down to 1 and then to go,
    /// once per second through Invoke. The call that finds go hides the label and enables play. The
    /// label must hold an integer, 1 or go, or int.Parse throws.
    /// </summary>
    void CountZero()
    {
        CountZeroObj.gameObject.SetActive(true);
        canPlay(false);
        if (CountZeroObj.text == "go")
        {
            CountZeroObj.gameObject.SetActive(false);
            canPlay(true);
            return;
        }
        if (CountZeroObj.text == "1")
        {
            CountZeroObj.text = "go";
        }
        else
        {
            CountZeroObj.text = (int.Parse(CountZeroObj.text) - 1).ToString();
        }
        Invoke("CountZero", 1);

    }

    /// <summary>
    /// A buff is added only when no stored buff has the same ListId and Type, so a repeated
    /// broadcast for the same lane and effect is ignored.
    /// </summary>
    void addBuff(UniEventDispatcher.Notification notific)
    {
        Debug.LogWarning("addBuff +" + notific.ToString());
        Buff notificBuff = notific.param as Buff;
        // 避免重复
        if (Buff.Find(c => c.ListId == notificBuff.ListId && c.Type == notificBuff.Type) == null)
        {
            Buff.Add(notificBuff);
        }
    }

    /// <summary>
    /// Removes the first buff that matches lane and type; when none matches, Find yields null and
    /// List.Remove(null) removes nothing.
    /// </summary>
    void RemoveBuff(UniEventDispatcher.Notification notific)
    {
        Buff notificBuff = notific.param as Buff;
        Buff.Remove(Buff.Find(c => c.ListId == notificBuff.ListId && c.Type == notificBuff.Type));
    }

    private int getScoreList(int listid)
    {
        int p = 0;
        return p;
    }

    private int getVarList(int listid)
    {
        int p = 0;
        return p;
    }

    /// <summary>
    /// Only positive scores produce an effect. The lane's doubleHit value is passed along to the
    /// score effect.
    /// </summary>
    public void AddScore(int teamID, Vector3 worldPosition, Score score,list list, int direct = 0, bool isCombo = false)
    {
        if (score.addScore > 0)
        {
            int doubleScore = list.doubleHit;
            ScoreEffHandler.Instance.AddScore(score.addScore, worldPosition, teamID, doubleScore, direct, isCombo);
        }
    }

    /// <summary>
    /// Chooses a lane for the first card controller's current sheep only while placement is not on
    /// cooldown, and returns early when the sheep's info cannot be found.
    /// </summary>
    public void Ai3() // 仅攻击：选取优势大的列放
    {
        sheepCardCtrl curCardCtrl = sheepCardCtrls[0].GetComponent<sheepCardCtrl>();
        if (!list.isCD(true))
        {
            sheepBase sBase = sheepBase.GetInstance();
            int id = curCardCtrl.getThisSheepID();
            if (sBase != null && sBase.getSheepInfo(id) == null)
            {
                return;
            }
            // The placed sheep's strength is its weight times its velocity, and it enters each
            // lane's rating.
            float curV = sBase.getSheepInfo(id).kg * sBase.getSheepInfo(id).velocity;
#region
            //判断最优列


            float[] vSelf = new float[5];
            float[] vOther = new float[5];

            float maxDec = 0;
            int maxIndex = 0;


            // Each lane is rated with a weight of 1 for velocity and 5 for score; maxDec ends up
            // as the largest gain vOther - vSelf over the five lanes.
            int winE = 1;
            int winS = 5;

            //Score权重 5  速度权重 1
            int vE = winE;
            int sE = winS;



            // 他的列
            for (int i = 0; i < 5; i++)
            {
                vSelf[i] = vE * getVarList(i + 1) + sE * getScoreList(i + 1);
                maxDec = Math.Min(maxDec, -vSelf[i]);
            }

            // 我的列
            for (int i = 0; i < 5; i++)
            {
                vOther[i] = vE * (vSelf[i] + curV) + sE * (getScoreList(i + 1) + sBase.getSheepInfo(id).score);
                maxDec = Math.Max(vOther[i] - vSelf[i], maxDec);
            }

            //最优列
            for (int i = 0; i < 5; i++)
            {
                // Lanes are scanned from 1 upward, so when several lanes share the largest gain
                // the lowest lane number wins.
                if (vOther[i] - vSelf[i] == maxDec)
                {
                    Debuger.LogWarning("max index= " + (i + 1));
                    maxIndex = i + 1;
                    break;
                }
            }

#endregion

            // maxIndex stays 0 only if no lane matched, and then lane 1 is used.
            if (maxIndex > 0)
            {

                Debuger.LogWarning("Ai Click " + maxIndex);
                list.Click(true, maxIndex);
            }
            else
            {
                list.Click(true, 1);
            }
        }
    }

    public void Ai()
    {
    }

    /// <summary>
    /// Records the heartbeat time of this request first; PlayFixedUpdate then waits another 6000
    /// past it before it can ask again.
    /// </summary>
    public void KeepAliveReGet(long lastKeepAliveTime, int lastSequence)
    {
        lastReGetTime = lastKeepAliveTime;

        sendGameReGetCommndReq(lastSequence);
    }

    /// <summary>
    /// Replays the next stored command once local time has caught up with it, then checks whether
    /// the command stream has gone stale. Before the first command arrives, both parts do nothing.
    /// </summary>
    public void PlayFixedUpdate()
    {
        if (_userid == 0 && NetworkGameData.Users != null && NetworkGameData.Users.userId != 0)
            _userid = NetworkGameData.Users.userId;

        //在播放时间内有命令
        if (gameCommnd.Count > 0 && sequence <= gameCommnd.Count)
        {
            // Commands are held as object, so systemTime is read by reflection; every stored
            // command must expose a long systemTime property.
            lastNetTime = (long)gameCommnd[sequence - 1].GetType().GetProperty("systemTime").GetValue(gameCommnd[sequence - 1], null);

            // Compares the command's offset from the first command with the local elapsed time.
            // While the command is still ahead, play is blocked and time runs 20× faster; once it
            // is due, normal speed returns and the command runs.
            Action<long, bool> checkSyncTime = (tempTime, netSequence) =>
            {
                // Example: netStartTime 100000 and systemTime 103500 give 3500. With a local
                // elapsed time of 2000, play waits at 20× speed; at 3500 or later the command is
                // processed and sequence advances.
                if (tempTime > (int)(Time.time * 1000 + makeUpTime - gameStartTime))
                {
                    canPlay(false);
                    if (!replay.GetInstance().isreplay)
                    {
                        bSpeedMode = true;
                        // Replays keep their own speed, so only a live match fast-forwards.
                        UnityEngine.Time.timeScale = 20;
                    }
                }
                else
                {
                    bSpeedMode = false;

                    if (fsm.State == GameStates.Play)
                    {
                        UnityEngine.Time.timeScale = 1;
                        canPlay(true);
                    }
                    else
                    {

                        Debuger.LogError("ERROR:PlayFixedUpdate State!=Play");
                    }
                    // Processing and advancing are tied together, so a command that is not yet due
                    // is retried on the next fixed step.
                    if (netSequence)
                    {
                        ProcessCommnd(gameCommnd[sequence - 1]);
                        sequence++;
                    }

                }
            };
            checkSyncTime(lastNetTime - netStartTime, true);
        }

        // A live match whose replayTime is 0 asks for a re-send when the heartbeat has moved more
        // than 6000 past both the newest command and the last re-send request, provided more than
        // two commands have been stored.
        if (gameCommnd.Count > 0 && replay.GetInstance().isreplay == false && BGameOver == false)
        {
            if (NetWorkManager.GetInstance().replayTime == 0)
            {
                int lastSequence = (int)gameCommnd[gameCommnd.Count - 1].GetType().GetProperty("sequence").GetValue(gameCommnd[gameCommnd.Count - 1], null);
                long lastSequenceNetTime = (long)gameCommnd[gameCommnd.Count - 1].GetType().GetProperty("systemTime").GetValue(gameCommnd[gameCommnd.Count - 1], null);

                // Example: heartbeat 200000, newest command 193000 (gap 7000), last request 190000
                // (gap 10000) and last sequence 15 lead to a request starting at 15.
                if (lastKeepAliveTime - lastSequenceNetTime > 6000 && lastKeepAliveTime - lastReGetTime > 6000 && lastSequence > 2)
                {
                    Debuger.LogError("lastSequenceNetTime = " + lastSequenceNetTime);
                    Debuger.LogError("lastKeepAliveTime = " + lastKeepAliveTime);
                    KeepAliveReGet(lastKeepAliveTime, lastSequence);
                }
            }
        }

        Ai();

    }

    /// <summary>
    /// Asks the server to resend commands from the given sequence and shows the reconnect overlay;
    /// Play_Update closes it once replay nears the end of the list.
    /// </summary>
    private void sendGameReGetCommndReq(int sequence)
    {
        GameReGetCommndReq reGetCommndReq = new GameReGetCommndReq();
        reGetCommndReq.startSequence = sequence;
        NetWorkManager.GetInstance().SendMessage<GameReGetCommndReq>(reGetCommndReq, receiveGameReGetCommndResq);
        loading.SetActive(true);
        if (LoadingHandler.Instance)
            LoadingHandler.Instance.Show();
        Debuger.Log("请求重连 " + sequence);

    }

    /// <summary>
    /// On success the resent protocols go back into the network manager's command queue, the re-get
    /// flag is cleared and the game returns to Play. On failure only three result codes get a popup
    /// and a reset to NULL. It returns false on every path.
    /// </summary>
    private bool receiveGameReGetCommndResq(System.Object notify)
    {
        NotifyProtocol notifyProtocol = notify as NotifyProtocol;
        if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
        {
            List<NotifyProtocol> reGetCommnd = notifyProtocol.gameReGetCommndResp.notifyProtocol;

            Debuger.LogError("重连成功 count =" + reGetCommnd.Count);

            for (int i = 0; i < reGetCommnd.Count; i++)
            {
                NetWorkManager.GetInstance().Msg_commndBDC.push(reGetCommnd[i]);
            }
            // Refreshing the request time restarts the 6000 wait before PlayFixedUpdate may ask
            // again.
            lastReGetTime = lastKeepAliveTime;
            NetWorkManager.GetInstance().isReGet = false;
            fsm.ChangeState(GameStates.Play);
        }
        else
        {
            Debuger.LogError("重连失败 " + notifyProtocol.msg);
            Debuger.LogError("result" + notifyProtocol.result);
            // These three results show a popup whose button goes back one view. An alarm then
            // resets the user status and runtime data once the start scene is current; any other
            // failure leaves the overlay up.
            switch (notifyProtocol.result)
            {
                case 13004:
                case 13005:
                case 12006:               
                    GameObject level = GameObject.Find ("LevelUI");
                    PopupTip.Show(level, "", notifyProtocol.msg, localization.getValue(36), "", () =>{
                        ViewManager.BackView();
                        Alarm.SetAlarmAction (() => {
                            Debuger.LogError ("游戏退出成功，回到start场景");
                            NetworkGameData.userStatus = UserStatus.free;
                            PopupTip.PopNum = 0;
                            RuntimeGameData.ClearRunTimeData ();                            
                        } , () => {
                            return ViewManager.GetCurView().scene == "start" ? true : false;
                        });
                    });                 

                    loading.SetActive(false);
                    if (LoadingHandler.Instance)
                        LoadingHandler.Instance.Out(true);

                    Fsm.ChangeState(GameStates.NULL);
                    break;
                default:
                    break;
            }


        }
        return false;
    }

    /// <summary>
    /// Accepts a command only if its sequence is exactly one past the newest stored command. A
    /// larger jump asks for a re-send and drops the command; a smaller or equal sequence counts as
    /// already handled and returns false.
    /// </summary>
    public bool addCommndtoList<T>(T commnd)
    {
        try
        {
            Debuger.LogWarning("addCommndtoList T is" + commnd.GetType().ToString());
            int nextSequence = (int)commnd.GetType().GetProperty("sequence").GetValue(commnd, null);
            // With an empty list the baseline is 1, so the first command accepted must carry
            // sequence 2; sequence 1 falls into the already-handled branch.
            int lastSequence = 1;
            if (gameCommnd.Count > 0)
                lastSequence = (int)gameCommnd[gameCommnd.Count - 1].GetType().GetProperty("sequence").GetValue(gameCommnd[gameCommnd.Count - 1], null);

            Debuger.LogWarning("sequence = " + nextSequence + "lastSequence = " + lastSequence);
            if (gameCommnd.Count > 0 && lastKeepAliveTime > (long)gameCommnd[gameCommnd.Count - 1].GetType().GetProperty("systemTime").GetValue(gameCommnd[gameCommnd.Count - 1], null))
            {
                Debuger.LogError("心跳时间大于操作时间");
            }
            // Example: newest stored 7, incoming 10. In Play or Prepare, without a re-get already
            // running, a re-send from 7 is requested and 10 is not stored, although true is still
            // returned.
            if (nextSequence > lastSequence + 1)
            {

                switch (Fsm.State)
                {
                    case GameStates.Play:
                    case GameStates.Prepare:
                        // The isReGet flag keeps a burst of out-of-order commands from sending
                        // more than one re-send request.
                        if (!NetWorkManager.GetInstance().isReGet && lastSequence > 0)
                        {
                            NetWorkManager.GetInstance().isReGet = true;
                            sendGameReGetCommndReq(lastSequence);
                        }
                        break;
                }
                Debuger.LogWarning("有游戏命令未接受到 have game sequence not get");

            }
            else if (nextSequence == lastSequence + 1)
            {
                Debuger.LogWarning("当前需要处理的游戏命令 cur game sequence");
                // Commands are only appended; PlayFixedUpdate reads them in order through
                // sequence.
                gameCommnd.Add(commnd);

                Debuger.LogWarning("netTime is " + (long)commnd.GetType().GetProperty("systemTime").GetValue(commnd, null));
                Debuger.LogWarning("time is " + (Time.time * 1000));

                //StartGame
                if (netStartTime == 0)
                {
                    // Runs once, for the first accepted command: it shows the clock and best-score
                    // labels before the clock is anchored.
                    TitleObj.transform.Find("center").Find("time").gameObject.SetActive(true);
                    timeLabel1.SetActive(true);
                    timeLabel2.SetActive(true);
                    timeLabel3.SetActive(true);
                    timeLabel4.SetActive(true);
                    TitleObj.transform.Find("center").Find("maxscore").gameObject.SetActive(true);
                    TitleObj.transform.Find("center").Find("maxscore/rightmax").GetComponent<UILabel>().text = BattlefieldMenuHandler.maxScore.ToString();
                    TitleObj.transform.Find("center").Find("maxscore/leftmax").GetComponent<UILabel>().text = BattlefieldMenuHandler.maxScore.ToString();
                    // Anchors the server clock to the local one: later command offsets (systemTime
                    // - netStartTime) are compared with Time.time * 1000 - gameStartTime.
                    netStartTime = (long)(commnd.GetType().GetProperty("systemTime").GetValue(commnd, null));
                    gameStartTime = (int)(Time.time * 1000);
                    lastNetTime = 0;
                    Debuger.LogWarning("netStartTime is " + netStartTime);
                    Debuger.LogWarning("gameStartTime is " + gameStartTime);
                }
            }
            else
            {
                Debuger.LogWarning("命令已处理 game sequence has been fix");
                return false;
            }
            return true;
        }
        catch (NullReferenceException refExec)
        {
            // A command type without a sequence or systemTime property makes GetProperty return
            // null, and GetValue on that throws here; the error is logged and false returned.
            Debuger.LogError(refExec.Message);
        }
        return false;
    }



    /// <summary>
    /// Wraps the broadcast in a SUCCESS protocol so that both entry points share one handler.
    /// </summary>
    public bool PlayerSurrender(PlayerGiveUpBDC msg)
    {
        return PlayerSurrender(new NotifyProtocol { result = ProtocolConsts_Fields.SUCCESS, playerGiveUpBDC = msg });
    }



    /// <summary>
    /// Shows a different floating message depending on whether the local user or the opponent gave
    /// up. It does not end the match; that happens through the settle report.
    /// </summary>
    public bool PlayerSurrender(NotifyProtocol notify)
    {

        if (notify.result == ProtocolConsts_Fields.SUCCESS)
        {
            PlayerGiveUpBDC msg = notify.playerGiveUpBDC;
            if (msg.userId == NetworkGameData.Users.userId)
            {
                FlyLblCtrl.Show("你已投降", 0.5f, 3, 0.1f, new Vector3(0, 320, 0), new Vector3(2f, 2f, 2f), GameObject.Find("LevelUI"));
            }
            else
            {
                FlyLblCtrl.Show("对手已投降", 0.5f, 3, 0.1f, new Vector3(0, 320, 0), new Vector3(2f, 2f, 2f), GameObject.Find("LevelUI"));
            }
        }
        else
        {
            Debuger.LogError("Error:" + notify.msg);
        }
        return true;
    }

    /// <summary>
    /// A replay just ends the replay and keeps the scene as it is. A live match closes the
    /// overlays, returns the mode machine to Normal, enters Over, opens the result view and
    /// silences the countdown and sounds.
    /// </summary>
    public void gameOver()
    {
		if (replay.GetInstance().isreplay)
		{
			replay.GetInstance().endReplay();
			return ;
		}
		
        RedSide.SetActive(false);
        CrazyWord.SetActive(false);

        loading.SetActive(false);
        if (LoadingHandler.Instance)
            LoadingHandler.Instance.Out(true);

		// The mode machine is reset before the game machine enters Over, so the Crazy and Overtime
		// effects no longer apply once the match is over.
		Mode_fsm.ChangeState(GameMode.Normal);
        Fsm.ChangeState(GameStates.Over);
        overView.Enter();
        tickCountdown.gameObject.SetActive(false);
        isTickCountdownStart = false;
        SoundManager.Instance.stopOneShotSound();
        SoundManager.Instance.stopAllLoopSound();
        
    }

    public void stopTime()
    {
        Time.timeScale = 0;
    }

    public int getOverScore()
    {
        return overGameScore;
    }

    /// <summary>
    /// Unity calls this when the application is paused or resumed; the UFO handler also calls it
    /// directly to freeze time.
    /// </summary>
    public void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
            Time.timeScale = 0;
        else
            Time.timeScale = 1;
    }

    /// <summary>
    /// Needs at least one id, and the first id must resolve to a live sheep, because the lane and
    /// type info sent for every listed sheep come from that sheep alone.
    /// </summary>
    public void sendRemvoeSheep(bool isScore, params int[] sheepid)
    {
        RemoveSheepReq req = new RemoveSheepReq();
        req.isScore = isScore;
        req.sheepId.AddRange(new List<int>(sheepid));
        sheep _s = sheep.getSheep(sheepid[0]);
        req.line = _s.ListId;
        req.sheepTypeInfo = new SheepTypeInfo
        {
            typeId = _s.sheepTyp,
            weight = _s._sheepinfo.kg,
            speed = _s._sheepinfo.velocity
        };
        for (int i = 0; i < sheepid.Length; i++)
        {
            Debuger.LogError("sendRemvoeSheep " + sheepid[i]);
        }
            NetWorkManager.GetInstance().SendMessage<RemoveSheepReq>(req, receiveRemvoeSheep);

    }

    private bool receiveRemvoeSheep(System.Object resp)
    {
        return true;
    }

    /// <summary>
    /// Milliseconds since 1970 in local time: one tick is 100 ns, so dividing the tick difference
    /// by 10000 gives milliseconds.
    /// </summary>
    private long getUnixTime()
    {
        DateTime timeStampStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
        long timeStamp = (DateTime.Now.Ticks - timeStampStart.Ticks) / 10000;   //除10000调整为13位   
        return timeStamp;
    }

    /// <summary>
    /// Sends a stored command to its typed overload by exact runtime type; subclasses do not match,
    /// and an unknown type is ignored. Overload resolution prefers the non-generic overloads, so
    /// these calls do not recurse.
    /// </summary>
    public void ProcessCommnd<T>(T commnd)
    {
        Debuger.LogWarning("type is " + commnd.GetType().ToString());

        if (commnd.GetType() == typeof(AddSheepInQueueBDC))
        {
            ProcessCommnd(commnd as AddSheepInQueueBDC);
        }
        else if (commnd.GetType() == typeof(SetDownSheepBDC))
        {
            ProcessCommnd(commnd as SetDownSheepBDC);
        }
        else if (commnd.GetType() == typeof(SetDownPropBDC))
        {
            ProcessCommnd(commnd as SetDownPropBDC);
        }
        else if (commnd.GetType() == typeof(CollisionPropBDC))
        {
            ProcessCommnd(commnd as CollisionPropBDC);
        }
        else if (commnd.GetType() == typeof(UsePropBDC))
        {
            ProcessCommnd(commnd as UsePropBDC);
        }
        else if (commnd.GetType() == typeof(RemoveSheepBDC))
        {
            ProcessCommnd(commnd as RemoveSheepBDC);
        }
        else if (commnd.GetType() == typeof(GameStartBDC))
        {
            ProcessCommnd(commnd as GameStartBDC);


        }
        else if (commnd.GetType() == typeof(SettleRepotBDC))
        {
            ProcessCommnd(commnd as SettleRepotBDC);


        }
        else if (commnd.GetType() == typeof(PlayerGiveUpBDC))
        {
            ProcessCommnd(commnd as PlayerGiveUpBDC);
        }
        else if (commnd.GetType() == typeof(GameModeChangeBDC))
        {
            ProcessCommnd(commnd as GameModeChangeBDC);
        }
    }

    /// <summary>
    /// Mode 0 is Normal, 1 is Crazy and 2 is Overtime; any other value leaves the mode unchanged.
    /// </summary>
    public void ProcessCommnd(GameModeChangeBDC commnd)
    {
        if (commnd != null && gameManager.GetInstance() != null)
        {
            switch (commnd.gameMode) {
            case 0:
                Mode_fsm.ChangeState (GameMode.Normal);
                break;
            case 1:
                Mode_fsm.ChangeState (GameMode.Crazy);
                break;
            case 2:
                // When overtime is already active, Overtime_Enter is called directly, so each
                // further overtime command adds another 30 seconds.
                if(Mode_fsm.State == GameMode.Overtime)
                 Overtime_Enter ();
                Mode_fsm.ChangeState (GameMode.Overtime);
                break;
            }
           
        }
    }

    public void ProcessCommnd(PlayerGiveUpBDC commnd)
    {
        if (commnd != null && gameManager.GetInstance() != null)
        {
            gameManager.GetInstance().PlayerSurrender(commnd);
        }
    }

    public void ProcessCommnd(SettleRepotBDC commnd)
    {
        Debuger.LogError("ProcessCommnd = SettleRepotBDC");
        SettleRepotBDC msg = commnd as SettleRepotBDC;
        if (msg != null)
        {
            if (gameManager.GetInstance() == null)
            {
                Debuger.LogError("gameManager=null");
            }
            else
            {
                gameManager.GetInstance().SettleRepot(msg);
            }
        }
    }

    public void ProcessCommnd(GameStartBDC commnd)
    {
        Debuger.LogError("GameStartBDC");
        GameStartBDC msg = commnd as GameStartBDC;
        if (gameManager.GetInstance() == null)
        {
            Debuger.LogError("gameManager=null");
        }
        else
        {
            gameManager.GetInstance().GameStart(msg);
        }
    }

    /// <summary>
    /// Awards the score first, then removes every listed sheep. The score appears only for a
    /// single-sheep removal that carries a score: on the local side as team 0, or as team 1 when
    /// the owner is on the vice team. The combo score appears first, marked as a combo.
    /// </summary>
    public void ProcessCommnd(RemoveSheepBDC commnd)
    {
        Debuger.Log("RemoveSheepBDC");
        //如果 score不为空 且 sheepid数量为1 给消除绵羊的人加分
        long userId = 0;
        if (commnd.score != null && commnd.sheepId.Count == 1)
        {
            sheep _sheep = sheep.getSheep(commnd.sheepId[0]);
            if (_sheep != null)
            {
                userId = _sheep.userId;
                if (userId == this._userid)
                {
                    if (commnd.comboScore != null)
                    {
                        instance.AddScore(0, _sheep.transform.position, commnd.comboScore, list.GetList(true, _sheep.ListId), _sheep.direction, true);
                    }
                    instance.AddScore(0, _sheep.transform.position, commnd.score, list.GetList(true, _sheep.ListId), _sheep.direction);
                }
                else
                {
                    for (int i = 0; i < RuntimeGameData.ViceTeam.Count; i++)
                    {
                        if (userId == RuntimeGameData.ViceTeam[i].playerInfo.userId)
                        {
                            if (commnd.comboScore != null)
                            {
                                instance.AddScore(1, _sheep.transform.position, commnd.comboScore, list.GetList(false, _sheep.ListId), _sheep.direction, true);
                            }
                            instance.AddScore(1, _sheep.transform.position, commnd.score, list.GetList(false, _sheep.ListId), _sheep.direction);
                            break;
                        }
                    }

                }

            }
        }

        for (int i = 0; i < commnd.sheepId.Count; i++)
        {
            Debuger.Log("sheepId = " + commnd.sheepId[i]);
            sheep _sheep = sheep.getSheep(commnd.sheepId[i]);
            if (_sheep != null)
            {
                Debuger.Log("RemoveSheepBDC " + _sheep.Id);
                Debuger.Log("RemoveSheepBDC " + _sheep.ListId);
                Debuger.Log("RemoveSheepBDC " + _sheep._sheepinfo.Owenr);
                userId = _sheep.userId;

                // sheepCtrl.RemoveSheep is tried first, and the sheep destroys itself only when
                // that returns false.
                if (!sheepCtrl.RemoveSheep(_sheep))
                    _sheep.SheepDestroy();

            }
            else
            {
                Debuger.LogWarning("RemoveSheepBDC error = " + commnd.sequence);
                Debuger.LogWarning("sheepId = " + commnd.sheepId);
                Debuger.LogWarning("systemTime = " + commnd.systemTime);
            }
        }
    }

    public void ProcessCommnd(UsePropBDC commnd)
    {
        Debuger.Log("使用道具广播 " + commnd.propType);
        PropObjectManager.GetInstance().receiveUsePropBDC(commnd);
    }

    public void ProcessCommnd(CollisionPropBDC commnd)
    {
        PropObjectManager.GetInstance().receiveCollisionPropBDC(commnd);
    }

    public void ProcessCommnd(SetDownPropBDC commnd)
    {
        PropObjectManager.GetInstance().receiveSetDownPropBDC(commnd);
    }

    /// <summary>
    /// The first argument tells RealyClick whether the local user placed this sheep.
    /// </summary>
    public void ProcessCommnd(SetDownSheepBDC commnd)
    {
        list.RealyClick(commnd.userId == _userid, commnd.lineId);
    }




    /// <summary>
    /// Returns 1 or 2 for the room team that contains the user and 0 when neither team does; team1
    /// is checked first.
    /// </summary>
    public int isInteam(long userid)
    {
        for (int i = 0; i < RuntimeGameData.Room.team1.Count; i++)
        {
            if (RuntimeGameData.Room.team1[i].playerInfo.userId == userid)
            {
                return 1;
            }
        }
        for (int i = 0; i < RuntimeGameData.Room.team2.Count; i++)
        {
            if (RuntimeGameData.Room.team2[i].playerInfo.userId == userid)
            {
                return 2;
            }
        }
        return 0;
    }

    /// <summary>
    /// Index 0 is the local player's card controller and index 1 is used for any other user,
    /// including every user while _userid is still 0.
    /// </summary>
    public sheepCardCtrl getCardCtrl(long userid)
    {

        if (_userid != userid)
        {
            return sheepCardCtrls[1].GetComponent<sheepCardCtrl>();
        }
        return sheepCardCtrls[0].GetComponent<sheepCardCtrl>();
    }

    public GameObject goSheepIconPrefab;

    private GameObject goSheepIconClone;
    /// <summary>
    /// Starts a drag of the current card's sheep icon: the clone copies the sprite, sits under
    /// LevelUI at unit scale, and Play_Update moves it with the pointer. Replays ignore the press.
    /// </summary>
    public void headIconPress()
    {
        if(replay.GetInstance().isreplay == true)
        {
            return;
        }
        sheepCardCtrl curCardCtrl = sheepCardCtrls[0].GetComponent<sheepCardCtrl>();
        bClickSheepIcon = true;
        goSheepIconClone = Instantiate(goSheepIconPrefab);
        goSheepIconClone.GetComponent<UISprite>().spriteName = curCardCtrl._goSheepIcon[curCardCtrl.CurSheepIndex].GetComponent<UISprite>().spriteName;
        goSheepIconClone.transform.parent = GameObject.Find("LevelUI").transform;
        goSheepIconClone.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// The clone's scale tween plays backwards and the clone is destroyed when it finishes. A
    /// release without an earlier press finds no clone.
    /// </summary>
    public void headIconRelease()
    {
        if (replay.GetInstance().isreplay == true)
        {
            return;
        }
        bClickSheepIcon = false;
        goSheepIconClone.GetComponent<TweenScale>().PlayReverse();
        goSheepIconClone.GetComponent<TweenScale>().AddOnFinished(releasefinish);
    }
    private void releasefinish()
    {
        Destroy(goSheepIconClone);
    }

    /// <summary>
    /// Each user's new sheep go to card controller 0 when the user is the local player and to
    /// controller 1 otherwise; an entry with no sheep objects is skipped.
    /// </summary>
    private void ProcessCommnd(AddSheepInQueueBDC commnd)
    {
        Debuger.LogWarning("type is AddSheepInQueueBDC");
        for (int i = 0; i < commnd.addSheepInfo.Count; i++)
        {
            UserSheeps userSheepInfo = commnd.addSheepInfo[i];
            Debuger.LogWarning(userSheepInfo.userId + " " + _userid);

            if (userSheepInfo.sheepobject.Count > 0)
            {
                if (userSheepInfo.userId == _userid)
                { 
                    //My team

                    sheepCardCtrl curCardCtrl = sheepCardCtrls[0].GetComponent<sheepCardCtrl>();
                    curCardCtrl.addCard(sheepCard.converTypeToSheepCard(userSheepInfo.sheepobject));
                }
                else
                {
                    //Enemy team
                    sheepCardCtrl curCardCtrl = sheepCardCtrls[1].GetComponent<sheepCardCtrl>();
                    curCardCtrl.addCard(sheepCard.converTypeToSheepCard(userSheepInfo.sheepobject));
                }
            }
        }

    }

    public void FlyLblAddScore(int score, Vector3 pos)
    {
        GameObject parentObj = GameObject.Find("UI Root/Camera/Panel");
        FlyLblCtrl.Show(score.ToString(), 0f, 1f, 50, pos, Vector3.one, parentObj);
    }

    /// <summary>
    /// Freezing time and clearing bCanConnect stops the clocks, coroutines and command replay until
    /// NetWorkReconnect undoes both.
    /// </summary>
    void NetWorkDisconnect()
    {
        Debuger.LogError("NetWorkDisconnect");
        bCanConnect = false;
        Time.timeScale = 0;
    }

    void NetWorkReconnect()
    {
        Debuger.LogError("NetWorkReconnect");
        bCanConnect = true;
        Time.timeScale = 1;
    }

    /// <summary>
    /// Undoes the registrations from Awake and Start, restores timeScale 1 and the main background
    /// sound, and clears sheepCtrl.
    /// </summary>
    void OnDestroy(){
        SoundManager.Instance.stopAllLoopSound();
        MSG_CommndManager.getInstance().unRegisterCommndType(503, ResourceLoadBDC);
        MSG_CommndManager.getInstance().unRegisterCommndType(310);
        LoginMgr.Instance.SuccessNotify -= loginCall;
        SoundManager.Instance.playBgSound (SoundManager.SoundEnum.main, 0.4f);
        if (NetWorkManager.GetInstance() != null)
        {
            NetWorkManager.GetInstance().NetWorkDisconnect -= NetWorkDisconnect;
            NetWorkManager.GetInstance().NetWorkReconnect -= NetWorkReconnect;
        }
        Time.timeScale = 1;
        sheepCtrl.Clean();


    }

    public GameObject alert;
    public GameObject timeLabel1;
    public GameObject timeLabel2;
    public GameObject timeLabel3;
    public GameObject timeLabel4;
    public GameObject TitleObj;
    public GameObject Surrender;
    public GameObject RedSide;
    public GameObject CrazyWord;
    /// <summary>
    /// Static, so the play flag set through canPlay is shared with every reader of
    /// gameManager.bPlay.
    /// </summary>
    public static bool bPlay = false;
    public Transform uiCamera;

    /// <summary>
    /// In Play, with 1 to startTime seconds left, it shows the digit sprite, and each change of the
    /// digit plays the tick sound and restarts the scale tween. Example: the first call at 5 only
    /// records it; the change to 4 pulses.
    /// </summary>
    void TickCountdown(int remainTime, int startTime = 5)
    {
        if (Fsm.State == GameStates.Play && remainTime > 0 && remainTime <= startTime)
        {
            // The first qualifying second is recorded without sound, so the first pulse comes with
            // the next change.
            if (!isTickCountdownStart)
            {
                currentCountdownTime = remainTime;
            }
            isTickCountdownStart = true;
            Debug.Log("time count down => " + remainTime);
            if (currentCountdownTime != remainTime)
            {
                currentCountdownTime = remainTime;
                TweenScale ts = tickCountdown.GetComponent<TweenScale>();
                SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.TickCountdown);
                ts.ResetToBeginning();
                ts.PlayForward();
                
            }
            tickCountdown.gameObject.SetActive(true);
            tickCountdown.spriteName = remainTime.ToString();

        }
        else if (remainTime == 0)
        {
            // Reaching exactly zero hides the sprite and resets the state so that a later
            // countdown, such as one in overtime, starts fresh.
            tickCountdown.gameObject.SetActive(false);
            isTickCountdownStart = false;
            currentCountdownTime = 0;
        }
    }

    /// <summary>
    /// Track the last digit shown by TickCountdown; gameOver also clears the start flag.
    /// </summary>
    private bool isTickCountdownStart = false;
    private int currentCountdownTime = 0;

}

}
