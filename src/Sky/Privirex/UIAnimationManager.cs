/*
 * Plays in-match UI effects for prop use, keyed by animation name. Start fills the ani dictionary
 * with handlers for three UIAnimationName values. Play looks one up and calls it with a target
 * user id, a direction flag and an optional callback, and ignores unregistered names. The cooldown
 * handler activates objects and restarts their tween groups for one side. The two card-refresh
 * handlers pick the white or black card controller from the target user, run RefreshCardAnimation,
 * and restart that side's effect objects. GetInstance finds the scene's instance lazily and caches
 * it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class UIAnimationManager : MonoBehaviour
    {
        private static UIAnimationManager instance = null;
        /// <summary>
        /// Effect object lists. ENEMY1 and MY1 are used on the whiteCtrl path, ENEMY2 and MY2 on
        /// the blackCtrl path, and the two ADD_*_CD lists by the cooldown handler.
        /// </summary>
        public List<GameObject> USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ;
        public List<GameObject> USE_PROP_REFESH_MY1_CARD_GAMEOBJ;
        public List<GameObject> USE_PROP_ADD_ENEMY_CD_GAMEOBJ;
        public List<GameObject> USE_PROP_ADD_MY_CD_GAMEOBJ;
        public List<GameObject> USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ;
        public List<GameObject> USE_PROP_REFESH_MY2_CARD_GAMEOBJ;
        /// <summary>
        /// 将当前动画记录在动画字典中
        /// </summary>
        public Dictionary<UIAnimationName, DEL_Play_Ani> ani = new Dictionary<UIAnimationName, DEL_Play_Ani>();

        /// <summary>
        /// whiteCtrl is used when the target is MainTeam[0]'s user, and blackCtrl when it is
        /// ViceTeam[0]'s user.
        /// </summary>
        public sheepCardCtrl whiteCtrl;
        public sheepCardCtrl blackCtrl;
        /// <summary>
        /// 获取动画管理器的实例化对象
        /// </summary>
        public static UIAnimationManager GetInstance()
        {
            // The lookup result is cached. If no instance exists in the scene, an error is logged
            // and null is returned.
            if (!instance)
            {
                instance = FindObjectOfType(typeof(UIAnimationManager)) as UIAnimationManager;
                if (!instance)
                {
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
                }
            }
            return instance;
        }



        /// <summary>
        /// Only these three names are registered, so Play does nothing for any other name, or for
        /// any name before Start has run.
        /// </summary>
        void Start()
        {
            //将特殊动画加入到动画管理器之中
            ani.Add(UIAnimationName.USE_PROP_REFESH_ENEMY_CARD, Fun_USE_PROP_REFESH_ENEMY_CARD);
            ani.Add(UIAnimationName.USE_PROP_REFESH_MY_CARD, Fun_USE_PROP_REFESH_MY_CARD);
            ani.Add(UIAnimationName.USE_PROP_ADD_ENEMY_CD, Fun_ADD_ENEMY_CD);
        }


        /// <summary>
        /// 通过动画名来播放动画：有特殊处理动画，指派到对应的播放动画方法
        /// </summary>
        public void Play(UIAnimationName type, long tagUserId = 0, bool forward = true, Action callFun = null)
        {
            // Unregistered names are a silent no-op. callFun is passed through unchanged for the
            // handler to use or ignore.
            if (ani.ContainsKey(type))
            {
                ani[type](tagUserId, forward, callFun);
            }

        }

        //当前我方恢复cd收到的消息

        private void Fun_ADD_ENEMY_CD(long tagUserId, bool forward, Action callFun)
        {
            Debuger.Log("Fun_ADD_ENEMY_CD");
            // The side is chosen by IsInMainTeam. Main-team targets animate
            // USE_PROP_ADD_MY_CD_GAMEOBJ, and every other target animates
            // USE_PROP_ADD_ENEMY_CD_GAMEOBJ. callFun is never invoked by this handler.
            if (RuntimeGameData.IsInMainTeam(tagUserId))
            {
                // Forward mode resets and disables both tween group 0 and group 1, then plays
                // group 0, so each run starts from the beginning even if an earlier run stopped
                // midway. Tweens in other groups are left alone.
                if (forward)
                {
                    for (int i = 0; i < this.USE_PROP_ADD_MY_CD_GAMEOBJ.Count; ++i)
                    {
                        this.USE_PROP_ADD_MY_CD_GAMEOBJ[i].SetActive(true);
                        UITweener[] tweens = this.USE_PROP_ADD_MY_CD_GAMEOBJ[i].GetComponents<UITweener>();
                        for (int j = 0; j < tweens.Length; ++j)
                        {
                            if (tweens[j].tweenGroup == 1)
                            {
                                tweens[j].ResetToBeginning();
                                tweens[j].enabled = false;
                            }
                            else if (tweens[j].tweenGroup == 0)
                            {
                                tweens[j].ResetToBeginning();
                                tweens[j].enabled = false;
                            }

                        }
                        for (int k = 0; k < tweens.Length; ++k)
                        {
                            if (tweens[k].tweenGroup == 0)
                            {
                                tweens[k].Play(true);
                            }
                        }
                    }

                }
                else
                {
                    // Backward mode resets group 1 but only disables group 0, so group 0 keeps its
                    // current pose. Then group 1 is played.
                    for (int i = 0; i < this.USE_PROP_ADD_MY_CD_GAMEOBJ.Count; ++i)
                    {
                        this.USE_PROP_ADD_MY_CD_GAMEOBJ[i].SetActive(true);
                        UITweener[] tweens = this.USE_PROP_ADD_MY_CD_GAMEOBJ[i].GetComponents<UITweener>();
                        for (int j = 0; j < tweens.Length; ++j)
                        {
                            if (tweens[j].tweenGroup == 1)
                            {
                                tweens[j].ResetToBeginning();
                                tweens[j].enabled = false;
                            }
                            else if (tweens[j].tweenGroup == 0)
                            {
                                tweens[j].enabled = false;
                            }

                        }
                        for (int k = 0; k < tweens.Length; ++k)
                        {
                            if (tweens[k].tweenGroup == 1)
                            {
                                tweens[k].Play(true);
                            }
                        }
                    }
                }
            }
            else
            {
                if (forward)
                {
                    // The same forward reset-then-play sequence, applied to the other side's
                    // objects.
                    for (int i = 0; i < this.USE_PROP_ADD_ENEMY_CD_GAMEOBJ.Count; ++i)
                    {
                        this.USE_PROP_ADD_ENEMY_CD_GAMEOBJ[i].SetActive(true);
                        UITweener[] tweens = this.USE_PROP_ADD_ENEMY_CD_GAMEOBJ[i].GetComponents<UITweener>();
                        for (int j = 0; j < tweens.Length; ++j)
                        {
                            if (tweens[j].tweenGroup == 1)
                            {
                                tweens[j].ResetToBeginning();
                                tweens[j].enabled = false;
                            }
                            else if (tweens[j].tweenGroup == 0)
                            {
                                tweens[j].ResetToBeginning();
                                tweens[j].enabled = false;
                            }

                        }
                        for (int k = 0; k < tweens.Length; ++k)
                        {
                            if (tweens[k].tweenGroup == 0)
                            {
                                tweens[k].Play(true);
                            }
                        }
                    }

                }
                else
                {
                    // The same backward sequence, applied to the other side's objects.
                    for (int i = 0; i < this.USE_PROP_ADD_ENEMY_CD_GAMEOBJ.Count; ++i)
                    {
                        this.USE_PROP_ADD_ENEMY_CD_GAMEOBJ[i].SetActive(true);
                        UITweener[] tweens = this.USE_PROP_ADD_ENEMY_CD_GAMEOBJ[i].GetComponents<UITweener>();
                        for (int j = 0; j < tweens.Length; ++j)
                        {
                            if (tweens[j].tweenGroup == 1)
                            {
                                tweens[j].ResetToBeginning();
                                tweens[j].enabled = false;
                            }
                            else if (tweens[j].tweenGroup == 0)
                            {
                                tweens[j].enabled = false;
                            }

                        }
                        for (int k = 0; k < tweens.Length; ++k)
                        {
                            if (tweens[k].tweenGroup == 1)
                            {
                                tweens[k].Play(true);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The three icons in _goSheepIcon form a ring counted from CurSheepIndex, so index 2 gives
        /// cur 2, next 0 and prev 1. All three move to cdPos[1] over 0.3s. Then their parent spins
        /// about y by dir times euler over 0.3s after a 0.5s delay. The code needs three icons and
        /// at least three cdPos entries.
        /// </summary>
        private void RefreshCardAnimation(sheepCardCtrl cardCtrl, float euler, Action callback)
        {
            // cdPlay stays false for the whole sequence and is set back to true only when the
            // return spin finishes.
            cardCtrl.cdPlay = false;
            var index = cardCtrl.CurSheepIndex;
            var cdPos = cardCtrl.cdPos;
            var cur = cardCtrl._goSheepIcon[index].transform;
            var next = cardCtrl._goSheepIcon[(index + 1) % 3].transform;
            var prev = cardCtrl._goSheepIcon[(index + 2) % 3].transform;

            var parent = prev.parent;
            TweenPosition.Begin(cur.gameObject, 0.3f, cdPos[1]);
            TweenPosition.Begin(next.gameObject, 0.3f, cdPos[1]);
            TweenPosition.Begin(prev.gameObject, 0.3f, cdPos[1]);

            var tr = parent.GetComponent<TweenRotation>();
            // An existing TweenRotation is reused, or one is added. It is destroyed in its own
            // finish handler, so the next call adds a fresh one.
            if (tr == null) tr = parent.gameObject.AddComponent<TweenRotation>();
            tr.from = Vector3.zero;
            var temp = Vector3.zero;
            temp.y = cardCtrl.dir * euler;
            tr.to = temp;
            tr.duration = 0.3f;
            tr.delay = 0.5f;

            // Clearing first stops handlers added by an earlier call from firing again.
            tr.onFinished.Clear();
            tr.onFinished.Add(new EventDelegate(delegate
            {
                // callback may be null; the return spin then runs without refreshing the icons.
                if (callback != null) callback(); //call refresh sheep icon callback
                // The return spin is a new component going from tr.to back to tr.from with the
                // same duration and delay. tr is destroyed only after tr2 has started.
                var tr2 = parent.gameObject.AddComponent<TweenRotation>();
                tr2.from = tr.to;
                tr2.to = tr.from;
                tr2.duration = tr.duration;
                tr2.delay = tr.delay;
                tr2.onFinished.Clear();
                tr2.onFinished.Add(new EventDelegate(delegate
                {
                    Destroy(tr2);

                    // CurSheepIndex is read again after the callback, so the final layout follows
                    // any index change the callback made. cur goes to cdPos[0], next to cdPos[1]
                    // and prev to cdPos[2].
                    var index2 = cardCtrl.CurSheepIndex;
                    var cur2 = cardCtrl._goSheepIcon[index2].transform;
                    var next2 = cardCtrl._goSheepIcon[(index2 + 1) % 3].transform;
                    var prev2 = cardCtrl._goSheepIcon[(index2 + 2) % 3].transform;

                    TweenPosition.Begin(cur2.gameObject, 0.3f, cdPos[0]);
                    TweenPosition.Begin(next2.gameObject, 0.3f, cdPos[1]);
                    TweenPosition.Begin(prev2.gameObject, 0.3f, cdPos[2]);
                    
                    cardCtrl.cdPlay = true;
                }));
                tr2.ResetToBeginning();
                tr2.PlayForward();
                Destroy(tr);
            }));

            tr.ResetToBeginning();
            tr.PlayForward();
        }

        //使用泡泡糖的消息

        /// <summary>
        /// 使用泡泡糖——添加对方牌
        /// </summary>
        private void Fun_USE_PROP_REFESH_ENEMY_CARD(long tagUserId, bool forward, Action callFun)
        {
            // A user matching neither team's first player gets no animation, and the callback is
            // never called.
            if (tagUserId == RuntimeGameData.MainTeam[0].playerInfo.userId)
            {
                
                RefreshCardAnimation(whiteCtrl, 120, callFun);
                for (int i = 0; i < USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ.Count; ++i)
                {
                    USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ[i].SetActive(true);
                    foreach (var tween in USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ[i].GetComponents<UITweener>())
                    {
                        tween.ResetToBeginning();
                    }
                    // Every tween on the object is reset, but only the first UITweener that
                    // GetComponent returns is played.
                    USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ[i].GetComponent<UITweener>().Play(true);
                    
                }

            }
            else if (tagUserId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
            {
                // Same sequence for ViceTeam[0], using blackCtrl and the ENEMY2 objects.
                RefreshCardAnimation(blackCtrl, 119.7f, callFun);
                for (int i = 0; i < USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ.Count; ++i)
                {
                    USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ[i].SetActive(true);
                    foreach (var tween in USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ[i].GetComponents<UITweener>())
                    {
                        tween.ResetToBeginning();
                    }
                    USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ[i].GetComponent<UITweener>().Play(true);

                }
            }

        }
        /// <summary>
        /// 使用泡泡糖-- 添加我方牌
        /// </summary>
        private void Fun_USE_PROP_REFESH_MY_CARD(long tagUserId, bool forward, Action callFun)
        {
            // Same structure as the enemy-card handler, but it uses the MY1 and MY2 object lists.
            if (tagUserId == RuntimeGameData.MainTeam[0].playerInfo.userId)
            {
                RefreshCardAnimation(whiteCtrl, 120, callFun);
                for (int i = 0; i < USE_PROP_REFESH_MY1_CARD_GAMEOBJ.Count; ++i)
                {
                    USE_PROP_REFESH_MY1_CARD_GAMEOBJ[i].SetActive(true);
                    foreach (var tween in USE_PROP_REFESH_MY1_CARD_GAMEOBJ[i].GetComponents<UITweener>())
                    {
                        tween.ResetToBeginning();
                    }
                    USE_PROP_REFESH_MY1_CARD_GAMEOBJ[i].GetComponent<UITweener>().Play(true);
                }

            }
            else if (tagUserId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
            {
                RefreshCardAnimation(blackCtrl, 119.7f, callFun);
                for (int i = 0; i < USE_PROP_REFESH_MY2_CARD_GAMEOBJ.Count; ++i)
                {
                    USE_PROP_REFESH_MY2_CARD_GAMEOBJ[i].SetActive(true);
                    foreach (var tween in USE_PROP_REFESH_MY2_CARD_GAMEOBJ[i].GetComponents<UITweener>())
                    {
                        tween.ResetToBeginning();
                    }
                    USE_PROP_REFESH_MY2_CARD_GAMEOBJ[i].GetComponent<UITweener>().Play(true);
                }
            }

        }

        /// <summary>
        /// Deactivates the given object. The handlers above only ever activate the effect objects.
        /// </summary>
        public void SetGameObjActiveFalse(GameObject obj) {

            obj.SetActive(false);
        }
    }
}
