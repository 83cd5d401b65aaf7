/*
 * Runs a vertical reel whose children are stacked one cellSize apart and pushed upward each frame
 * at realspeed. A child that drifts more than half the strip length from the panel center wraps to
 * the other end, and its running real index is passed to onInitlizement. StartRoll lays the
 * children out again and starts the frame loop, while stopWithIndex only records a target. The
 * loop turns that target into a stop time and a constant acceleration that bring the speed to
 * stopSpeed. When that time runs out, the target child is walked toward endPos and snapped onto it
 * within posOffset, then onSlotEnd fires and an optional TweenPosition plays.
 */
using System;
using System.Collections;
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    [ExecuteInEditMode]
    public class Slot : MonoBehaviour
    {
        public Action<GameObject, int, int> onInitlizement;

        public Action onSlotEnd;

        public float maxSpeed = 5;

        public float stopSpeed = 2;

        public float posOffset = 2;

        /// <summary>
        /// Null until the loop has planned a stop; once it is set, the stop calculation does not
        /// run again.
        /// </summary>
        private float? acceleration;

        // 真实速度
        public float realspeed;

        /// <summary>
        /// Remaining planned deceleration time; null means free rolling, and zero or less switches
        /// the loop into its final approach.
        /// </summary>
        public float? stopTime;

        public float cellSize;

        public int minIndex;

        public int maxIndex;

        private Transform[] childs;

        private int[] realIndexs;

        private float external;
        private UIPanel mPanel;
        private Vector2 center;
        private float minPos;
        private float maxPos;

        private bool PingPongEnd;

        private float startTime;

        private TweenPosition tp;
        public Vector3 endPos;
        public int? targetRealIndex;

        void Awake()
        {
            InitData();
            ResetChildPos();
        }

        void OnDisable()
        {
            StopAllCoroutines();
        }

        public void StartRoll()
        {
            // Clearing the target, acceleration and stop time puts the loop back into free
            // rolling. startTime is the reference the stop calculation uses to estimate the
            // distance already travelled.
            this.targetRealIndex = null;
            this.acceleration = null;

            this.realspeed = this.maxSpeed;
            this.startTime = Time.time;

            this.stopTime = null;

            ResetChildPos();
            StartCoroutine(this.MoveSlotItem());
        }

        public void stopWithIndex(int index, bool withPingPong)
        {
            // Only records the request; the loop picks it up on its next frame while acceleration
            // is still null. After that, a new call changes only which index the final approach
            // looks for.
            this.targetRealIndex = index;
            this.PingPongEnd = withPingPong;
        }

        private void PingPongTween()
        {
            if (this.tp == null)
            {
                this.tp = this.transform.GetComponent<TweenPosition>();
            }
            this.tp.ResetToBeginning();
            this.tp.PlayForward();
        }


        private void InitData()
        {
            CacheChild();
            minIndex = minIndex <= maxIndex ? minIndex : maxIndex;
            mPanel = this.transform.GetComponentInParent<UIPanel>();
            var corners = mPanel.worldCorners;
            for (int i = 0, len = corners.Length; i < len; i++)
            {
                corners[i] = transform.InverseTransformPoint(corners[i]);
            }
            center = (corners[2] + corners[0]) / 2;
            // The visible range is the panel's bottom and top in local space, each pushed out by
            // half a cell so a partly shown cell stays active.
            minPos = corners[0].y - cellSize / 2;
            maxPos = corners[2].y + cellSize / 2;

            external = cellSize * childs.Length;
        }

        private void CacheChild()
        {
            // In play mode the children are cached once, while in the editor they are re-read on
            // every call so added or removed children show up.
            if (childs == null || childs.Length == 0 || !Application.isPlaying)
            {
                childs = new Transform[transform.childCount];
                realIndexs = new int[transform.childCount];

                for (int i = 0, len = transform.childCount; i < len; i++)
                {
                    childs[i] = transform.GetChild(i);
                }
            }
        }

        IEnumerator MoveSlotItem()
        {
            while (true)
            {
                yield return new WaitForEndOfFrame();
                // Free rolling continues while no stop is planned or time remains. Once stopTime
                // reaches zero or less, this general move stops and only the final approach below
                // moves children.
                if (this.stopTime == null ||this.stopTime.Value > 0)
                {
                    // 移动滚动条
                    for (int i = 0, len = this.childs.Length; i < len; i++)
                    {
                        var child = childs[i];

                        // 移动
                        Translate(child, new Vector3(0, Time.deltaTime * this.realspeed, 0));
                        WrapContent(i);
                    }
                }
                // 如果有停止

                if (this.targetRealIndex != null && this.acceleration == null)
                {
                    float deltaTime = Time.time - this.startTime;
                    // Assumes the speed has stayed at realspeed since StartRoll.
                    float len = deltaTime * this.realspeed; // 已经走的距离
                    // Child k starts at y = -k * cellSize and the reel moves upward, so the target
                    // must travel k * cellSize to reach y 0.
                    Vector3 targetPos = (Vector3)this.GetPosWithRealIndex(this.targetRealIndex.Value);
                    var dif = targetPos.y - this.endPos.y;
                    // The stop time comes from the average of the start and end speeds. With
                    // realspeed 5, stopSpeed 2 and 35 units left, stopTime is 70 / 7 = 10, and
                    // acceleration is 2 * (35 - 50) / 100 = -0.3, which takes the speed from 5 to
                    // 2 over those 10 seconds. A negative remaining distance gives a negative
                    // stopTime, so the loop goes straight to the final approach.
                    float posRemain = dif - len; // 还剩的路程                
                                                 // 停止所需要的时间
                    this.stopTime = 2 * posRemain / (this.realspeed + this.stopSpeed);
                    // 根据剩余的路程和停止时间算出加速度
                    // 停止前需要走的路程
                    var min = this.realspeed * this.stopTime;
                    var dis = posRemain - min;
                    this.acceleration = (2 * dis) / (this.stopTime * this.stopTime);
                }
                // 匀减速停止
                else if (this.acceleration != null && this.targetRealIndex != null && this.stopTime != null && this.stopTime.Value > 0)
                {
                    // S=V*T- (1/2) A*T*T
                    // V2= V-A*T
                    // S=(V+V2)*T/2
                    this.realspeed += (this.acceleration.Value) * Time.deltaTime;
                    // Speed changes by acceleration each frame (negative in the example above)
                    // while the planned time counts down.
                    this.stopTime -= Time.deltaTime;
                }

                // 当目标位置出现时，加速到终点位置停止
                if (this.acceleration != null && this.stopTime != null && this.stopTime.Value <= 0)
                {
                    // 出现目标达标后匀速运动到目标位置
                    int tarIndex = Array.FindIndex(this.realIndexs, c =>c == this.targetRealIndex.Value);
                    // tarIndex is the child currently carrying the target real index, or -1 when
                    // no child has wrapped onto that index yet.
                    if (tarIndex >= 0)
                    {
                        Transform targetChild = this.childs[tarIndex];

                        Vector3 childPos = targetChild.localPosition;
                        // With posOffset 2, a target child 1.5 units from endPos is close enough
                        // to snap.
                        if (Vector3.Distance(childPos, this.endPos) <= this.posOffset)
                        {
                            Vector3 offsetToEndPos = this.endPos - childPos;
                            // 让所有的一起走完目标的路程
                            for (int i = 0, len = this.childs.Length; i < len; i++)
                            {
                                this.childs[i].localPosition += offsetToEndPos;
                                WrapContent(i);
                            }

                            if (this.onSlotEnd != null)
                            {
                                this.onSlotEnd();
                            }
                            if (this.PingPongEnd)
                            {
                                PingPongTween();
                            }
                            yield break;
                        }
                        // Only the y part of the direction is used, so its sign decides whether
                        // the reel steps up or down toward endPos, at the speed's magnitude.
                        Vector3 dir = Vector3.Normalize(this.endPos - childPos);
                        for (int i = 0, len = this.childs.Length; i < len; i++)
                        {
                            // 移动
                            Translate(this.childs[i], new Vector3(0, Time.deltaTime * dir.y * Mathf.Abs(this.realspeed), 0));
                            WrapContent(i);
                        }
                    }
                    else
                    {
                        // 滚动到目标位置后
                        for (int i = 0, len = this.childs.Length; i < len; i++)
                        {
                            // Until the target index appears, the reel keeps rolling and the speed
                            // keeps changing by acceleration, while stopTime goes further below
                            // zero.
                            var child = childs[i];

                            // 移动
                            Translate(child, new Vector3(0, Time.deltaTime * this.realspeed, 0));
                            WrapContent(i);
                        }
                        // 加速
                        this.realspeed += (this.acceleration.Value) * Time.deltaTime;
                        this.stopTime -= Time.deltaTime;
                    }
                }
            }
        }

        private void WrapContent(int Index)
        {
            Transform transContent = childs[Index];
            Vector3 worldPos = transContent.transform.localPosition;
            // Wrap example with 5 children of cellSize 100: external is 500, so a child 251 above
            // the center moves down to -249 and its real index rises by 5.
            float distance = worldPos.y - center.y;

            if (distance > external / 2f)
            {
                worldPos.y = worldPos.y - external;
                transContent.localPosition = worldPos;

                realIndexs[Index] += this.realIndexs.Length;

                UpdateItem(transContent.gameObject, Index, realIndexs[Index]);
            }
            else if (distance < -external / 2f)
            {
                worldPos.y = worldPos.y + external;
                transContent.localPosition = worldPos;

                realIndexs[Index] -= this.realIndexs.Length;

                UpdateItem(transContent.gameObject, Index, realIndexs[Index]);
            }

            bool isVisible = worldPos.y >= minPos && worldPos.y <= maxPos;
            transContent.gameObject.SetActive(isVisible);
        }

        private void Translate(Transform trans, Vector3 transVal)
        {
            Vector3 pos = trans.localPosition;
            pos += transVal;
            trans.localPosition = pos;
        }

        /// <summary>
        /// 通过实际坐标获取位置
        /// </summary>
        /// <param name="realIndex"></param>
        private Vector2 GetPosWithRealIndex(int realIndex)
        {
            Vector2 pos = Vector2.zero;
            pos.y = realIndex * cellSize;
            return pos;
        }

        private int GetRealIndex(int index)
        {
            return this.realIndexs[index];
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="index"></param>
        private void UpdateItem(GameObject obj, int index, int realIndex)
        {
            // A callback is made only for real indexes inside minIndex..maxIndex, or for every
            // index when both bounds are 0. With bounds 0..9, index 12 gets none.
            var target = (realIndex >= this.minIndex && realIndex <= this.maxIndex) || this.minIndex == this.maxIndex && this.minIndex==0;

            if (target)
            {
                if (this.onInitlizement != null)
                {
                    this.onInitlizement(obj, index, realIndex);
                }
            }
        }

        [ContextMenu("ResetChildPos")]
        private void ResetChildPos()
        {
            CacheChild();
            for (int i = 0, len = this.childs.Length; i < len; i++)
            {
                Transform target = this.childs[i];
                Vector2 pos = target.localPosition;
                pos.y = -i * cellSize;

                target.localPosition = pos;
                this.realIndexs[i] = i;

                if (Application.isPlaying)
                {
                    UpdateItem(target.gameObject, i, this.realIndexs[i]);
                }

                target.gameObject.SetActive(true);
            }
            // endPos is where child 0 is laid out at y 0, and it is the stop position the target
            // child is aligned to.
            endPos = this.childs[0].localPosition;
        }

        [ExecuteInEditMode]
        void Update()
        {
            if (!Application.isPlaying)
            {
                ResetChildPos();
            }
        }
    }
}
