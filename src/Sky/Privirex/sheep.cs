/*
 * Drives one sheep unit in the lane game. setInfo loads the sheep's stats and skin from the team
 * data for its userId and adds it to the static sheepList. FixedUpdate then moves it every physics
 * step and checks whether it was pushed back past its spawn point or has passed its target point,
 * asking gameManager to remove it in either case. A MonsterLove state machine switches between Run
 * and Hit and swaps the sprite animation on entry, while contact with other sheep can raise an
 * angry bubble. Buff notifications are heard from Start until OnDestroy, which also drops the
 * sheep from sheepList.
 */
using UnityEngine;
using System.Collections.Generic;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using QFramework;
using MonsterLove.StateMachine;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
     [XLua.LuaCallCSharp] 
     [XLua.Hotfix]
    public class sheep : NetWorkObject
    {
        //羊角色形象动画
        public TweenPosition ufoAniPos;
        public TweenScale ufoAniScale;
        public GameObject wind;
        public GameObject SheepWind;

        /// <summary>
        /// Buffs on this sheep; the addBuff overloads add to it and RemoveBuff takes from it, but
        /// only when a buff's UserId and ListId both match this sheep.
        /// </summary>
        public BuffList buff = new BuffList();

        //羊在地图里需要用到的字段

        public float nowSpeed;
        //重量
        public float kg;
        //积分
        public int score;
        //类型
        public int sheepTyp = 1;
        /// <summary>
        /// Side multiplier used throughout: it flips movement, the angry bubble, the effect
        /// placement and the tile lookup, picks the collider entry, and is cast to sheepOwner in
        /// setInfo.
        /// </summary>
        public int direction;
        public sheepCardCtrl _sheepCtrl;
        public string playerID;

        //玩家UserId
        public long userId;

        public Transform spawnPoint;
        public Transform targetPoint;

        /// <summary>
        /// Lane list index; buff filtering and onReachEnd's list lookup are matched against it.
        /// </summary>
        public int ListId;

        //存储所有羊
        public static readonly List<sheep> sheepList = new List<sheep>();

        private sheepBase _sheepbase;
        /// <summary>
        /// Per-sheep config passed to setInfo; its velocity seeds nowSpeed and its Owenr decides
        /// which way the spawn and end checks in FixedUpdate compare.
        /// </summary>
        public sheepInfo _sheepinfo;

        /// <summary>
        /// Tween on the angry child. PlayAngryAnim plays it once and nulls it; Start, setAngry and
        /// PlayAngry_Finsh fetch it again.
        /// </summary>
        private UIPlayTween upt;
        public GameObject par_leaf;

        public GameObject par_star;
        /// <summary>
        /// Centers of nine tiles along the lane; getTileId_X treats each as reaching 100 either
        /// side.
        /// </summary>
        private static readonly int[] TileX = new int[] { -805, -616, -420, -204, 0, 204, 420, 616, 805 };

        private const int tile_w         = 200;

        private Vector2[] sheepScales;

        /// <summary>
        /// Collider offsets and sizes read from the sheepShape JSON by setBoxCollider2D, one entry
        /// per row.
        /// </summary>
        private Vector2[] sheepCldPos;
        private Vector2[] sheepCldScales;

        /// <summary>
        /// Plays both tweens from their current values with time scale ignored, so they run even
        /// when Time.timeScale is zero. The position target keeps from's x and z and raises y by
        /// the old to.y: from (10, 20, 0) with to.y 50 gives (10, 70, 0). The same callback is
        /// handed to both tweens.
        /// </summary>
        public void playufoAni( EventDelegate.Callback callback )
        {
            ufoAniPos.gameObject.SetActive( true );
            ufoAniPos.SetStartToCurrentValue();
            ufoAniPos.to = new Vector3( ufoAniPos.from.x, ufoAniPos.from.y + ufoAniPos.to.y, ufoAniPos.from.z );
            ufoAniPos.ignoreTimeScale = true;
            ufoAniScale.gameObject.SetActive( true );
            ufoAniScale.SetStartToCurrentValue();
            ufoAniScale.ignoreTimeScale = true;

            GameUtil.playAnim( ufoAniPos, callback );
            GameUtil.playAnim( ufoAniScale, callback );
        }

        //状态机用来控制羊的状态切换播放动画
        private StateMachine<SheepStates> fsm;

        public StateMachine<SheepStates> Fsm
        {
            get
            {
                return this.fsm;
            }
        }

        /// <summary>
        /// Linear search of the live sheep by Id; List.Find returns null when none matches.
        /// </summary>
        public static sheep getSheep( int id )
        {
            return sheepList.Find( c => c.Id == id );
        }

        /// <summary>
        /// Called by the state machine on entering Run (MonsterLove's State_Enter naming); sets the
        /// walk frames, e.g. playerID "P1" with type 3 gives prefix "p1sheep3_walk".
        /// </summary>
        private void Run_Enter()
        {
            gameObject.GetComponent<UISpriteAnimation>().namePrefix = playerID.ToLower() + "sheep" + sheepTyp + "_walk";
        }

        private void Hit_Enter()
        {
            Debuger.Log( "EnterHit" );
            gameObject.GetComponent<UISpriteAnimation>().namePrefix = playerID.ToLower() + "sheep" + sheepTyp + "_impact";
        }

        private void Hit_Exit()
        {
        }

        public void DebugShowSheepInfo()
        {
            UnityEngine.Debug.Log("sheep id = " + Id);
            UnityEngine.Debug.Log("sheep listid = " + ListId);
            Debug.Log("Tsheep spawnPoint = " + spawnPoint.name);
        }

        private void addBuff( Buff notificBuff )
        {
            if ( notificBuff.UserId == userId && ListId == notificBuff.ListId )
            {
                buff.AddBuff( notificBuff.Type );
            }
        }

        private void addBuff( Notification notific )
        {
            UnityEngine.Debug.LogWarning("addBuff +" + notific );
            var notificBuff = notific.param as Buff;
            if ( notificBuff.UserId == userId && ListId == notificBuff.ListId )
            {
                buff.AddBuff( notificBuff.Type );
            }
        }

        private void RemoveBuff( Notification notific )
        {
            var notificBuff = notific.param as Buff;
            if ( notificBuff.UserId == userId && ListId == notificBuff.ListId )
            {
                buff.ReMoveBuff( notificBuff.Type );
            }
        }

        /// <summary>
        /// 小羊最尾部动态计算碰撞器大小。
        /// </summary>
        public void setBoxCollider2D( )
        {
            // Reads every shape entry from the sheepShape JSON into parallel position and size
            // arrays.
            string ss = SheepJsonDate.getDate( "sheepShape" );
            sheepShapeList ssl = new sheepShapeList();
            ssl = JsonUtility.FromJson<sheepShapeList>( ss );
            sheepShapeItem[] ssItem = ssl.sheepShape;
            sheepCldPos = new Vector2[ssItem.Length];
            sheepCldScales = new Vector2[ssItem.Length];
            for ( int i = 0; i < ssItem.Length; i++ )
            {
                sheepCldPos[i] = new Vector2( ssItem[i].colliderPosX, ssItem[i].colliderPosY );
                sheepCldScales[i] = new Vector2( ssItem[i].colliderPosScaleX, ssItem[i].colliderPosScaleY );
            }
            int ss_i;
            // Direction -1 uses entry number sheepTyp, any other direction the entry five further
            // on, then minus one for the zero-based index: type 2 with direction 1 gives ss_i 7
            // and array index 6.
            if ( direction == -1 )
            {
                ss_i = sheepTyp;
            }
            else
            {
                ss_i = ( sheepTyp + 5 );
            }
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
            gameObject.GetComponent<BoxCollider2D>().offset = sheepCldPos[ss_i - 1];

            // Width comes from the entry; height is always 48.
            gameObject.GetComponent<BoxCollider2D>().size = new Vector2( sheepCldScales[ss_i - 1].x , 48 );
        }

        private void Awake()
        {
            // Starts in Run before Start or setInfo run; the two tweens are then taken from this
            // object, replacing any set in the inspector.
            fsm = StateMachine<SheepStates>.Initialize( this, SheepStates.Run );
            ufoAniPos = gameObject.GetComponent<TweenPosition>();
            ufoAniScale = gameObject.GetComponent<TweenScale>();
        }

        void Start()
        {
            NotificationCenter.GetInstance().AddEventListener( "EVENT_ADDBUFF", addBuff );
            NotificationCenter.GetInstance().AddEventListener( "EVENT_REMOVEBUFF", RemoveBuff );
            _sheepCtrl = gameObject.GetComponentInParent<sheepCardCtrl>();
            _sheepbase = sheepBase.GetInstance();
            // Mirrors the angry bubble onto the sheep's side by multiplying its local x scale and
            // position by direction, so direction must be set before Start runs.
            upt = transform.Find( "angry" ).GetComponent<UIPlayTween>();
            Vector3 v3Scale = upt.transform.localScale;
            Vector3 v3Pos = upt.transform.localPosition;
            v3Scale.x *= direction;
            v3Pos.x   *= direction;
            upt.transform.localScale = v3Scale;
            upt.transform.localPosition = v3Pos;
        }
        
        /// <summary>
        /// Spawn entry that applies the starting buffs after the base setInfo has set ListId, which
        /// the buff filter checks.
        /// </summary>
        public void setInfo( sheepInfo Sheepinfo ,int listid, params Buff[] buff)
        {
            setInfo( Sheepinfo,listid );
            for ( int i = 0; i < buff.Length; i++ )
            {
                addBuff( buff[i] );
            }
        }

        /// <summary>
        /// 肯定要传角色配置的数据
        /// </summary>
        public void setInfo( sheepInfo Sheepinfo, int listid )
        {
            ListId = listid;
            _sheepinfo = Sheepinfo;
            // The owner is cast straight from direction, so direction must already be set.
            _sheepinfo.setOwenr( ( sheepOwner )direction );

            sheepList.Add( this );
            long SKIN_id;
            SheepEquipment se = new SheepEquipment();
            List<SheepTypeInfo> seP = new List<SheepTypeInfo>();

            Debuger.Log("userId = " + userId);

            // Equipment and type stats are looked up in the main team first, then the vice team.
            // If the userId is in neither, se and seP stay empty, sInf is null, and kg, velocity
            // and atlas are left as they were.
            int mainIndex = RuntimeGameData.MainTeam.FindIndex( c => c.playerInfo.userId == userId );
            int sideIndex = RuntimeGameData.ViceTeam.FindIndex( c => c.playerInfo.userId == userId );

            if ( mainIndex > -1 )
            {
                se = RuntimeGameData.MainTeam[mainIndex].sheepEquipment;
                seP = RuntimeGameData.MainTeam[mainIndex].sheepTypeInfo;
            }
            else if ( sideIndex > -1 )
            {
                se = RuntimeGameData.ViceTeam[sideIndex].sheepEquipment;
                seP = RuntimeGameData.ViceTeam[sideIndex].sheepTypeInfo;
            }
            else
            {
                Debuger.LogError("sheep userId Error " + userId);
            }

            Debuger.Log("MainTeamIndex = " + mainIndex);
            Debuger.Log("ViceTeamIndex = " + sideIndex);

            SheepTypeInfo sInf = seP.Find( c => c.typeId == sheepTyp );

            if ( sInf != null )
            {
                _sheepinfo.kg = sInf.weight;
                _sheepinfo.velocity = sInf.speed;
                // Takes the first skin id returned for this sheep type.
                SKIN_id = FashionMgr.GetUsingFashion( ( SheepType )sheepTyp, Consts_Fields.PROP_TYPE_SKIN, se )[0];

                Debuger.Log( "SKIN_id = " + SKIN_id );
                gameObject.GetComponent<UISprite>().atlas = GameUtil.getSheepAtlas( ( int )SKIN_id );
            }

            gameObject.GetComponent<UISpriteAnimation>().namePrefix = playerID.ToLower() + "sheep" + sheepTyp + "_walk";

            nowSpeed = _sheepinfo.velocity;
        }

        private void FixedUpdate()
        {
            // Does nothing unless a gameManager exists, its state machine is in Play and
            // bCanConnect is set.
            if ( gameManager.GetInstance() == null ||
                gameManager.GetInstance().Fsm.State != GameStates.Play ||
                !gameManager.GetInstance().bCanConnect )
            {
                return;
            }

            // Moves along x by nowSpeed * 0.3 / 140 units per second against direction; inside
            // FixedUpdate Time.deltaTime is the fixed step. With nowSpeed 140 and direction -1
            // that is +0.3 units per second, and a negative nowSpeed reverses it.
            transform.Translate( new Vector3( -nowSpeed * direction * 0.3f / 140 * Time.deltaTime, 0, 0 ) );

            // Cooldown after a removal request: while above zero the spawn and end checks are
            // skipped so the request is not repeated each step. Set to 100 and reduced by the
            // fixed step, it lasts 5000 steps at 0.02 s.
            if ( destoryWaitTime == 0 )
            {
                // Only the head of its list, moving backwards, can be pushed out. Once past its
                // own spawn point (left of it for MySheep, right otherwise) the whole list is sent
                // for removal with false; in the guide level the guide removes just this sheep
                // with score 0.
                if ( sheepCtrl.IsSheepHead( this ) && (nowSpeed < 0 ) )
                {
                    if ( _sheepinfo.Owenr == sheepOwner.MySheep )
                    {
                        if ( transform.position.x < ( spawnPoint.position ).x )
                        {
                            if ( !Guide.bGuideLevel )
                            {
                                destoryWaitTime = 100;
                                gameManager.GetInstance().sendRemvoeSheep( false, sheepCtrl.getList( sheepCtrl.GetListWithSheep( this ), _sheepinfo.Owenr ).ToArray() );
                            }
                            else
                            {
                                IngameGuide.instance.removeSheep( Id, 0 );
                            }

                        }
                    }
                    else
                    {
                        if ( transform.position.x > ( spawnPoint.position ).x )
                        {
                            if ( !Guide.bGuideLevel )
                            {
                                destoryWaitTime = 100;
                                gameManager.GetInstance().sendRemvoeSheep( false, sheepCtrl.getList( sheepCtrl.GetListWithSheep( this ), _sheepinfo.Owenr ).ToArray() );
                            }
                            else
                            {
                                IngameGuide.instance.removeSheep( Id, 0 );
                            }
                        }
                    }
                }

                //是否达到终点
                if ( _sheepinfo.Owenr == sheepOwner.MySheep )
                {
                    if ( transform.position.x > ( targetPoint.position ).x && nowSpeed > 0 )
                    {
                        if ( !Guide.bGuideLevel )
                        {
                            destoryWaitTime = 100;
                            onReachEnd();
                        }
                        else
                        {
                            IngameGuide.instance.removeSheep( Id, score );
                        }
                    }
                }
                else
                {
                    if ( transform.position.x < ( targetPoint.position ).x && nowSpeed > 0 )
                    {
                        if ( !Guide.bGuideLevel )
                        {
                            destoryWaitTime = 100;
                            onReachEnd();
                        }
                        else
                        {
                            IngameGuide.instance.removeSheep( Id, 0 );
                        }
                    }
                }
            }
            else
            {
                destoryWaitTime = Mathf.Max( 0, destoryWaitTime - Time.fixedDeltaTime );
            }
        }

        void OnTriggerEnter2D( Collider2D coll )
        {
            // Reacts only to colliders tagged sheep and reads their sheep component.
            if ( coll.tag != "sheep" )
            {
                return;
            }

            Debuger.Log( "主碰撞羊 Id = " + Id );
            Debuger.Log( "从碰撞羊 Id = " + coll.GetComponent<sheep>().Id );

            sheep sheepNei = coll.GetComponent<sheep>();
            // When sheepCtrl.getSpeedByAddSheep accepts the contact, sheep with the same owner
            // compare localPosition.x times direction and the smaller product gets a Hitsupport
            // roll. For example, mine at -200 and the neighbour at -100, both with direction 1,
            // gives this sheep the roll. Either way this sheep then enters Hit.
            if ( sheepCtrl.getSpeedByAddSheep( this, sheepNei ) )
            {
                if ( _sheepinfo.Owenr == sheepNei._sheepinfo.Owenr  )
                {
                    if ( sheepNei.transform.localPosition.x * sheepNei.direction > transform.localPosition.x * direction  )
                    {
                        setAngry( BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitsupport );
                    }
                    else
                    {
                        sheepNei.setAngry( BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitsupport );
                    }
                }


                fsm.ChangeState( SheepStates.Hit );
            }

        }

        //羊被撞击到尽头Destroy自身
        public void SheepDestroy()
        {
            Debuger.LogWarning( "SheepDestroy List = " + ListId );

            // Destroying the object runs OnDestroy, which removes the listeners and the sheepList
            // entry.
            Destroy( gameObject );
        }

        void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener( "EVENT_ADDBUFF", addBuff );
            NotificationCenter.GetInstance().RemoveEventListener( "EVENT_REMOVEBUFF", RemoveBuff );
            sheepList.Remove( this );
        }

        //刚进入指定区域
        private void onReachEnd()
        {
            // Gets the lane list for ListId on the local player's side (true when userId is the
            // local user) and shows the star effect when onSheepReached returns true. It then asks
            // for removal of just this sheep, flagged true, unlike the false push-out removal in
            // FixedUpdate.
            list l = list.GetList( (userId == NetworkGameData.Users.userId),ListId);
            PlayEffect( l.onSheepReached( this )  );
            gameManager.GetInstance().sendRemvoeSheep( true,new int[] { Id } ); 
        }

        private void PlayEffect( bool withStar )
        {
            // Effects go under the target point, offset 30 along the sheep's side and 80 up and
            // mirrored by direction: direction -1 gives position (-30, 80, 0) and scale (-1, 1,
            // 1).
            GameObject par= Instantiate( par_leaf, targetPoint.transform ) as GameObject; //特效
            Vector3 v3 = new Vector3( 30 * direction, 80 );
            Vector3 v4 = new Vector3( direction, 1, 1 );

            par.transform.localPosition = v3;
            par.transform.localScale = v4;

            if ( withStar )
            {
                GameObject par2 = Instantiate( par_star, targetPoint.transform ) as GameObject; //特效
                par2.transform.localPosition = v3;
                par2.transform.localScale = v4;
            }
        }

        /// <summary>
        /// Maps an x position to a 1-based tile number. x is multiplied by -direction so both sides
        /// count the same way, then tested against each center ±100 with strict bounds: direction 1
        /// and x -430 gives 430, inside tile 7 (320 to 520). A boundary such as 100, or anything
        /// beyond ±905, gives 0, and where ranges overlap the first match wins.
        /// </summary>
        int getTileId_X( float x )
        {
            x = x * direction * -1;
            for ( int i = 0; i < TileX.Length; i++ )
            {
                var right = TileX[i] + 100;
                var left = TileX[i] - 100;
                if ( x < right && x > left )
                {
                    return i+1;
                }
            }
            return 0;
        }

        //检查是否发怒。
        public void CheckAngry()
        {
            var Hitforward      = 100;                          //碰撞前进
            var Hitback         = -100;                         //碰撞后退
            var HitlongStart    = -99;                          //碰撞闲暇一点
            var HitlongEnd      = 99;                           //碰撞闲暇一点
            var neighbersheep   = sheepCtrl.GetListWithSheep( this );

            var bubbletype      = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_NULL;
            switch ( Fsm.State )
            {
                case SheepStates.Run:
                    switch ( getTileId_X( transform.localPosition.x ) )
                    {
                        case 1:
                        case 2    : bubbletype = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Start       ; break;
                        case 8:
                        case 9    : bubbletype = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Goal        ; break;
                        case 5    : bubbletype = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Half        ; break;
                        case 3:
                        case 4:
                        case 6:
                        case 7    : bubbletype = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Move        ; break;
                    }
                 break;
                case SheepStates.Hit:
                    if ( nowSpeed >= Hitforward )
                    {
                        bubbletype = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitforward;
                    }
                    else if ( nowSpeed <= Hitback )
                    {
                        bubbletype = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitback;
                    }
                    else if ( ( nowSpeed > HitlongStart )&&( nowSpeed < HitlongEnd ) )
                    {
                        bubbletype = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitlong;
                    }              
                 break;
            }

            setAngry( bubbletype );
        }

        /// <summary>
        /// Compares only the high nibble (mask 0xF0), so types in the same group of sixteen rank
        /// equal and the left one wins ties: 0x21 and 0x2F both mask to 0x20 and give true.
        /// </summary>
        public bool BUBBLE_priority( BUBBLE_RULE_TYPE typeLeft, BUBBLE_RULE_TYPE typeRight )
        {
            return ( ( ( int )typeLeft & 0xF0 ) >= ( ( int )typeRight & 0xF0 ) );        
        }

        /// <summary>
        /// GetProp, GetGlass, RemoveProp and Hitsupport roll against triggerRank, everything else
        /// against loopRank, as percentages. Random.Range(0, 100) yields 0–99, so rank 30 passes 30
        /// of 100 rolls, 0 never passes and 100 always does. A passing type replaces bubble_type
        /// only if its group is at least the current one, and then re-fetches the tween.
        /// </summary>
        public void setAngry( BUBBLE_RULE_TYPE type )
        {
            var bubblePercent = 0;

            switch( type )
            {
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetProp:
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetGlass:
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_RemoveProp:
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitsupport:
                    bubblePercent = BubbleMgr.Instance.bubbleJson.triggerRank;
                break;
                default:
                    bubblePercent = BubbleMgr.Instance.bubbleJson.loopRank;
                break;
            }

            if( Random.Range(0,100) >= bubblePercent )
            {
                return;
            }

            if( BUBBLE_priority( type, bubble_type ) )
            {
                bubble_type = type;
                upt = transform.Find( "angry" ).GetComponent<UIPlayTween> ();
            }

        }

        /// <summary>
        /// Sets the cloud icon to the stored bubble's picture and replays the tween from the start.
        /// It then clears upt, so later calls do nothing until setAngry or PlayAngry_Finsh fetch it
        /// again.
        /// </summary>
        public void PlayAngryAnim()
        {

            if( upt == null )
            {
                return;
            }

            Debuger.LogError( "PlayAngryAnim " + bubble_type.ToString() );
            Debuger.LogError( "PlayAngryAnim " + BubbleMgr.Instance.getBubblePic( bubble_type ) );

            upt.transform.FindChild( "cloud/icon" ).GetComponent<UISprite>().spriteName = BubbleMgr.Instance.getBubblePic( bubble_type );
            upt.resetOnPlay = true;
            upt.Play( true );

            upt = null;
        }

        public void PlayAngry_Finsh()
        {
            // Resets the bubble so the next priority check compares against NULL, and re-arms the
            // tween.
            bubble_type = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_NULL;
            upt = transform.Find( "angry" ).GetComponent<UIPlayTween>();      
        }

        [SerializeField]
        private float destoryWaitTime;

        /// <summary>
        /// Bubble waiting to be shown: setAngry sets it, PlayAngryAnim reads it and PlayAngry_Finsh
        /// clears it.
        /// </summary>
        public BUBBLE_RULE_TYPE bubble_type;
    }
}

/// <summary>
/// Serializable so JsonUtility can fill it; the JSON array must sit under the key sheepShape to
/// match the field name.
/// </summary>
[System.Serializable]
public class sheepShapeList
{
    public sheepShapeItem[] sheepShape;

}

/// <summary>
/// One row of the shape JSON; setBoxCollider2D reads its colliderPos values and colliderPosScaleX.
/// </summary>
[System.Serializable]
public class sheepShapeItem
{
    public int sheepId;
    public string sheepImgName;
    public float colliderPosScaleX;
    public float colliderPosScaleY;
    public float colliderPosX;
    public float colliderPosY;
}
