/*
 * A prop placed on a lane in the game scene, identified by a network object id. init records the
 * lane, position, type and owner, moves the prop under the scene's Prop node at the position from
 * getPropPos, and shows the child PropItem that matches the type range. When a moving sheep's
 * sheeppoint collider touches the prop, a collision request goes to PropObjectManager. The answer
 * arrives through getPropBySheep. On success the sheep reacts, the owner's slot event and score
 * are sent, and the prop is removed. On failure the prop spins away and is removed when its move
 * tween ends.
 */
using System.Collections;
using UnityEngine;
using QFramework;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class PropObject : NetWorkObject
    {
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int posX
        {
            get { return _posX; }
            set { _posX = value; }
        }

        public int lineid
        {
            get { return _lineid; }
            set { _lineid = value; }
        }

        /// <summary>
        /// Only a higher type counts as an upgrade and replays the scale tween on the first
        /// PropItem's child. An equal or lower type is just stored. The sprite name uses the type
        /// minus 4000, so 4003 gives grass_3. PropItems must already be filled by init.
        /// </summary>
        public void lvUp(int propType)
        {

            //判断是否是升级，而不是刷新
            if (propType > type)
            {
                // Passing true lets the search find the tween even while its object is inactive.
                TweenScale up_effect = PropItems[0].gameObject.GetComponentInChildren<TweenScale>(true);

                // Starting from zero scale makes the tween grow the new sprite in from nothing.
                up_effect.transform.localScale = Vector3.zero;
                up_effect.gameObject.GetComponent<UISprite>().spriteName = "grass_" + (propType - 4000);
                up_effect.ResetToBeginning();
                up_effect.PlayForward();
            }
            type = propType;
        }

        /// <summary>
        /// _myusrid is the local user read at init. _owerUsrid is the prop's owner, which stays 0
        /// when init gets no userId.
        /// </summary>
        private long _myusrid;
        private long _owerUsrid;

        /// <summary>
        /// The order matters. The ids, lane and posX must be set before awake, which positions the
        /// prop with them. showProp needs the PropItems array that awake collects. The method
        /// returns true in every case.
        /// </summary>
        public bool init(int lineId, int objectId, int posX, int propType, long userId = 0)
        {
            _myusrid = NetworkGameData.Users.userId;
            _owerUsrid = userId;
            lineid = lineId;
            Id = objectId;
            this.posX = posX;
            type = propType;
            this.awake();

            //根据道具的类型显示道具效果
            showProp(this.type);

            return true;
        }


        public GameObject parentObj;

        /// <summary>
        /// Filled in awake. Each child's GameObject name, such as 2000, 4000 or 9000, decides which
        /// type range it displays.
        /// </summary>
        public PropItem[] PropItems;

        private int _type;

        public GameObject propFlyEffect;

        private int _posX;
        private int _lineid;

        //显示当前道具
        private void showProp(int id)
        {
            // Ranges are exclusive: 2001 to 2999 use the child named 2000, 4001 to 4999 use 4000,
            // and anything above 9000 uses 9000. Values such as 2000, 3500 or 9000 itself activate
            // nothing.
            if ((id > 2000) && (id < 3000))
            {
                for (int i = 0; i < PropItems.Length; i++)
                {
                    if (PropItems[i].name == "2000")
                    {
                        PropItems[i].gameObject.SetActive(true);

                        // The two paddle length props get background propbg1, and every other prop
                        // in this range gets propbg2.
                        if (id == (int)yangyang.Type.PropType.C_PADDLE_SHORTEN || id == (int)yangyang.Type.PropType.C_PADDLE_LENGTHEN)
                        {
                            PropItems[i].gameObject.GetComponent<UISprite>().spriteName = "propbg1";
                        }
                        else
                        {
                            PropItems[i].gameObject.GetComponent<UISprite>().spriteName = "propbg2";
                        }

                        // GetComponentsInChildren also returns the item's own sprite first, so
                        // index 1 is the first sprite below it, which holds the prop image.
                        PropItems[i].gameObject.GetComponentsInChildren<UISprite>()[1].spriteName = SkyTools.getPropImg(id);

                        TweenPosition tweenPosi = PropItems[i].gameObject.GetComponentsInChildren<TweenPosition>(true)[0];

                        // The float tween is rebuilt from the item's current position to 30 units
                        // above it each time the prop is shown.
                        tweenPosi.from = PropItems[i].gameObject.transform.position;
                        tweenPosi.to = PropItems[i].gameObject.transform.position + new Vector3(0f, 30f, 0f);
                        tweenPosi.PlayForward();

                    }

                }
            }
            else if ((id > 4000) && (id < 5000))
            {
                for (int i = 0; i < PropItems.Length; ++i)
                {
                    if (PropItems[i].name == "4000")
                    {
                        PropItems[i].gameObject.GetComponent<UISprite>().spriteName = SkyTools.getPropImg(id);
                        PropItems[i].gameObject.SetActive(true);
                    }
                }
            }
            else if (id > 9000)
            {
                for (int i = 0; i < PropItems.Length; ++i)
                {
                    if (PropItems[i].name == "9000")
                    {
                        PropItems[i].gameObject.SetActive(true);
                        // Props owned by someone other than the local user get the _1 variant of
                        // the image.
                        PropItems[i].gameObject.GetComponent<UISprite>().spriteName = SkyTools.getPropImg(id) + ((_myusrid != _owerUsrid) ? "_1" : "");
                    }
                }
            }

        }

        //道具升级
        private void upProp(int id, int level)
        {
            for (int i = 0; i < PropItems.Length; i++)
            {
                if (PropItems[i].name == id.ToString())
                {
                    TweenScale[] scales = PropItems[i].gameObject.GetComponentsInChildren<TweenScale>(true);
                    // level indexes the TweenScale components found under the child whose name
                    // equals id. It must be below their count.
                    scales[level].PlayForward();
                }
            }
        }

        /// <summary>
        /// Y and Z come from the child gopoint-lineId. X is the local x of the child PosX|PosX|,
        /// signed by PosX and mirrored when isInteam(userid) is not 1. For example, PosX -2 for a
        /// team user gives -1 times PosX2's x. PosX 0 gives X 0. A missing parent node yields
        /// Vector3.zero.
        /// </summary>
        public static Vector3 getPropPos(long userid, int lineId, int PosX, GameObject temp_parentObj = null)
        {
            Vector3 position;

            var parentNode = temp_parentObj != null ? temp_parentObj : GameObject.Find("Prop");
            if (parentNode)
            {
                var t = parentNode.transform.FindChild("gopoint-" + lineId).transform;
                float X = 0;
                if (PosX != 0)
                {
                    int absPosX = Mathf.Abs(PosX);
                    // PosX / absPosX is integer division, so it is exactly +1 or -1.
                    X = (PosX / absPosX) * parentNode.transform.FindChild("PosX" + absPosX).transform.localPosition.x * ((((gameManager.GetInstance()).isInteam(userid) == 1) ? 1 : -1));
                }

                float Y = t.localPosition.y;
                return position = new Vector3(X, Y, t.localPosition.z);
            }
            else
            {
                return position = Vector3.zero;
            }
        }

        private void awake()
        {
            PropItems = this.gameObject.GetComponentsInChildren<PropItem>(true);

            //经prop节点挂到最父级节点上
            this.gameObject.transform.parent = GameObject.Find("Prop").transform;
            this.gameObject.transform.localScale = Vector3.one;
            // The position is computed with the local user's id, not the owner's, so the mirroring
            // follows the viewer's side.
            this.gameObject.transform.localPosition = getPropPos(_myusrid, lineid, posX);

        }

        // Update is called once per frame
        private void Update()
        {
        }

        private void OnTriggerEnter2D(Collider2D coll)
        {

            // Only colliders tagged sheeppoint are handled. Their parent must carry the sheep
            // component.
            if (coll.tag != "sheeppoint")
            {//监测碰撞-只监测飞行道具的碰撞

                return;
            }
            sheep sp = coll.transform.parent.GetComponent<sheep>();
            if (sp != null && sp.nowSpeed > 0)
            {
                switch (type)
                {
                    // A P_PADDLE_P2 prop ignores its owner's own sheep, while every other type
                    // reports any moving sheep.
                    case (int)yangyang.Type.PropType.P_PADDLE_P2:
                        {
                            if (sp.userId != _owerUsrid)
                            {
                                PropObjectManager.GetInstance().sendCollisionPropReq(Id, sp.userId, sp.Id);

                            }
                            break;
                        }
                    default:
                        {
                            PropObjectManager.GetInstance().sendCollisionPropReq(Id, sp.userId, sp.Id);

                            break;
                        }
                }

            }
        }
        public virtual void getPropBySheep(int sheepId, long userId, bool isSuccess, Score addScore, int slotId)
        {
            // A userId of 0 means the caller did not know the collector, so it is taken from the
            // sheep.
            if (userId == 0)
            {
                sheep sheep = sheep.getSheep(sheepId);

                userId = sheep.userId;
            }

            if (isSuccess)
            {
                switch (type)
                {
                    // Grass types only trigger the GetGlass bubble and skip the slot handling.
                    case (int)yangyang.Type.PropType.S_GRASS:
                    case (int)yangyang.Type.PropType.M_GRASS:
                    case (int)yangyang.Type.PropType.L_GRASS:
                    case (int)yangyang.Type.PropType.XL_GRASS:
                    case (int)yangyang.Type.PropType.XXL_GRASS:
                        {
                            sheep.getSheep(sheepId).setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetGlass);

                            break;
                        }
                    default:
                        {
                            sheep.getSheep(sheepId).setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetProp);
                            //自己获得道具

                            if (userId == _myusrid)
                            {
                                var propHoleList = QSingleton<PropManager>.Instance.myInGamePropHole;

                                // Every path through the loop body ends in break, so only the
                                // first myPropHole entry is examined. If it is locked or slotId is
                                // -1, nothing is dispatched. Otherwise EVENT_GETPROP is sent with
                                // slotId.
                                for (int i = 0; i < QSingleton<PropManager>.Instance.myPropHole.Count; i++)
                                {
                                    //道具槽未解锁
                                    if (QSingleton<PropManager>.Instance.myPropHole[i].isLock)
                                        break;

                                    //未分配到道具槽
                                    if (slotId == -1)
                                        break;

                                    //分配到道具槽的加入游戏场景的道具
                                    UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("EVENT_GETPROP", slotId);
                                    //飞行动画
                                    showflyEffect(inGame_prop.GetInstance().props[slotId].transform.position);
                                    break;
                                }
                            }
                            break;
                        }
                }
                if (addScore != null)
                {
                    sheep sheep = sheep.getSheep(sheepId);
                    // The first argument is 0 when the local user collected the prop and 1
                    // otherwise. The score appears at the sheep's position.
                    gameManager.GetInstance().AddScore((userId == _myusrid) ? 0 : 1, sheep.transform.position, addScore, list.GetList(true, sheep.ListId));
                }

                PropObjectManager.GetInstance().RemoveProp(Id);
            }
            else
            {
                // Removal is deferred here. DropProp ends with onMoveFinished, which removes the
                // prop after the throw animation.
                DropProp(sheep.getSheep(sheepId));
                sheep.getSheep(sheepId).setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_RemoveProp);
            }
        }

        private void showflyEffect(Vector3 Tpos)
        {
        }

        /// <summary>
        /// Waits 0.4 s, spawns a copy of propFlyEffect 0.2 units above the prop, and tweens it in
        /// world space over 1 s to Tpos. TweenCtrl then destroys the copy.
        /// </summary>
        private IEnumerator Effect(Vector3 Tpos)
        {
            yield return new WaitForSeconds(0.4f);

            GameObject go = GameObject.Instantiate(propFlyEffect);
            go.transform.parent = gameObject.transform.parent;
            go.transform.localScale = Vector3.one;
            go.transform.position = gameObject.transform.position + new Vector3(0, 0.2f, 0);
            go.SetActive(true);
            TweenPosition tp = TweenPosition.Begin(go, 1f, Tpos, true);
            EventDelegate.Add(tp.onFinished, ()=>
            {
                go.GetComponent<TweenCtrl>().OnfinishDestory(go);
            });
        }

        //转身离开
        private void DropProp(sheep sheep)
        {
            // Removing the collider first stops further trigger reports while the prop is being
            // thrown away.
            Destroy(gameObject.GetComponent<Collider2D>());
            Transform[] ts = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform t in ts)
            {
                if (t.name == "shadow")
                {
                    t.gameObject.SetActive(false);
                }
            }
            // Existing tweens are reused when present. The rotation loops a full turn every 0.2 s,
            // and the move takes 0.8 s.
            TweenRotation tr = transform.GetComponent<TweenRotation>();
            if (tr == null)
            {
                tr = gameObject.AddComponent<TweenRotation>();
            }
            tr.from = transform.localEulerAngles;
            tr.to = new Vector3(0, 0, 360);
            tr.style = UITweener.Style.Loop;
            tr.duration = 0.2f;

            TweenPosition tp = transform.GetComponent<TweenPosition>();
            if (tp == null)
            {
                tp = gameObject.AddComponent<TweenPosition>();
            }
            tp.from = transform.localPosition;
            tp.to = GetDropPos(sheep.direction);
            tp.duration = 0.8f;
            tp.onFinished.Add(new EventDelegate(onMoveFinished));
            tp.PlayForward();
            tr.PlayForward();
        }

        //抛道具的坐标
        private Vector3 GetDropPos(int direction)
        {
            // Example: x 100, direction 1 flips to -1. A random step in 400..1200, such as 500,
            // gives x -400. A step of 1100 would give -1000, which is clamped to -902. Y becomes
            // 700 times the sign of the old y, with 0 counted as positive.
            float minX = 650;//最左面的坐标
            float maxX = 902;
            float moveXunit = 200;
            Vector3 pos = transform.localPosition;
            float normnalMoveX = UnityEngine.Random.Range(moveXunit * 2, moveXunit * 6);
            direction = direction * (-1);
            pos.x = pos.x + normnalMoveX * direction;
            pos.x = (Mathf.Abs(pos.x) > maxX) ? (maxX * direction) : pos.x;
            int y = (pos.y != 0) ? ((int)(pos.y / Mathf.Abs(pos.y))) : (1);
            pos.y = (minX + 50) * (y);
            return pos;
        }

        /// <summary>
        /// Called when the drop tween finishes, so the prop leaves the manager only after its throw
        /// animation.
        /// </summary>
        private void onMoveFinished()
        {
            PropObjectManager.GetInstance().RemoveProp(Id);
        }

    }
}
