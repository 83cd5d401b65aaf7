/*
 * Spawns floating "+score" labels where points are scored, lets each one hop and settle, then adds
 * its value to a team total and updates that team's label and bar. AddScore clones a label prefab
 * into this transform and starts DropScore. DropScore moves the label frame by frame under a
 * gravity term and may restart itself for a smaller second arc. When the motion ends, the value is
 * added to score[teamId] and AddScoreEnd fades the label out; when the fade finishes, the label is
 * destroyed and RefreshScore runs. teamId indexes score, lbl_score, lblMask, score_shake and
 * scoreTps, so these arrays must line up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    /// <summary>
    /// 分数节点
    /// </summary>
    [Hotfix]
    public class ScoreEffHandler : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so it points to whichever instance woke last.
        /// </summary>
        public static  ScoreEffHandler Instance;
        /// <summary>
        /// Every AddScore call overwrites Speed_x with a random value. Speed_y and g shape the arc,
        /// and Speed_y also sets the bounce cut-off in DropScore.
        /// </summary>
        public float Speed_x = 5;
        public float Speed_y = 60;
        public float g = 350;

        /// <summary>
        /// Running total per team, sized to lbl_score in Awake and never reset in this class.
        /// </summary>
        [HideInInspector] public int[] score;
        public GameObject score_seed;
        public GameObject comboScoreSeed;
        public UILabel[] lbl_score;
        public GameObject[] lblMask;
        public GameObject[] score_shake;
        public TweenPosition[] scoreTps;
        void Awake()
        {
            score = new int[lbl_score.Length];
            Instance = this;
        }

        /// <summary>
        /// 加分
        /// </summary>
        /// <param name="score">得分</param>
        /// <param name="worldPosition">位置</param>
        /// <param name="teamId">属于哪个羊群</param>
        /// <param name="direct">分值的跌落方向</param>
        public void AddScore(int score, Vector3 worldPosition, int teamId, int doubleHit, int direct = 0, bool isCombo = false)
        {
            GameObject scoreObj = null;

            if (isCombo)
            {
                scoreObj = GameObject.Instantiate(comboScoreSeed, transform) as GameObject;
            }
            else
            {
                scoreObj = GameObject.Instantiate(score_seed, transform) as GameObject;
            }

            // The point is converted into this transform's space because the clone is parented
            // here.
            Vector3 localPosition = transform.InverseTransformPoint(worldPosition);

            // Combo labels start higher (80 rather than 50) and spread further per direct step (40
            // rather than 30), so direct -1 shifts a combo label 40 to the left.
            if (isCombo)
            {
                localPosition.y += 80;
                localPosition.x += direct * 40;
            }
            else
            {
                localPosition.y += 50;
                localPosition.x += direct * 30;
            }

            scoreObj.transform.localPosition = localPosition;
            UILabel lblScore = scoreObj.GetComponent<UILabel>();
            // Each doubleHit step adds 2 to the font size.
            lblScore.fontSize += doubleHit*2;
            lblScore.text = "+" + score;

            // line sits 20 to 30 units above the starting height. DropScore ends the arc once the
            // label is falling and at or below it.
            float disY = Random.Range(20f, 30f);
            float line = scoreObj.transform.localPosition.y + disY;

            // direct picks the horizontal drift range: negative gives -15 to -10, positive gives
            // 10 to 15, and zero gives -10 to 10.
            float min = -10, max = 10;
            if(direct < 0)
            {
                min = -15;
                max = -10;
            }
            else if (direct > 0)
            {
                min = 10;
                max = 15;
            }

            Speed_x = Random.Range(min, max);
           

            TweenScale tp = scoreObj.GetComponent<TweenScale>();
            tp.ResetToBeginning();
            tp.PlayForward();

            if (!scoreObj.activeSelf)
                scoreObj.SetActive(true);

            try
            {
                StartCoroutine(DropScore(scoreObj, teamId, score, Speed_x, Speed_y, line));
            }
            catch (System.Exception e)
            {
                // The log records whether this object was active when starting the coroutine
                // threw.
                Debug.Log(" Center " + gameObject.activeSelf + e.Message);
            }
        }
        /// <summary>
        /// 分值溅起后落下
        /// </summary>
        /// <param name="scoreObj"></param>
        /// <param name="teamId"></param>
        /// <param name="score"></param>
        IEnumerator DropScore(GameObject scoreObj, int teamId, int score, float speed_x, float speed_y, float line)
        {
            // The elapsed time is read from realtimeSinceStartup, so it ignores Time.timeScale.
            float startTime = Time.realtimeSinceStartup;

            float v0y = speed_y;
            Vector3 pos = scoreObj.transform.localPosition;
            //先溅起后继续下落
            while (true)
            {
                float t = Time.realtimeSinceStartup - startTime;
                //当跌下去到约定的line高度时，停在这一位置
                if (v0y < 0 && scoreObj.transform.localPosition.y <= line)
                {
                    //减速
                    speed_x /= 2;
                    // Each landing halves speed_x and divides speed_y by 1.5. With the default
                    // Speed_y of 60, the first landing gives 40, which is not below 30, so a fresh
                    // DropScore runs a second arc. The second landing gives about 26.7, which is
                    // below 30, so the label settles.
                    speed_y /= 1.5f;
                    if (speed_y < Speed_y/2)
                    {
                        // After a 0.1 s real-time pause the value is credited, before the fade
                        // starts, so the total rises before its label shows it.
                        yield return new WaitForSecondsRealtime(0.1f);
                        this.score[teamId] += score;
                        AddScoreEnd(scoreObj, teamId);
                    }else
                        StartCoroutine(DropScore(scoreObj, teamId, score, speed_x, speed_y, line));
                    
                    // break ends this coroutine. A restarted one takes over the same label with
                    // its own start time and a positive v0y.
                    break;
                }

                // t counts from the start of this arc and pos carries over between frames, so each
                // frame adds the whole displacement for t on top of the previous position.
                Vector2 offset = Vector2.zero;
                offset.x = speed_x * t;
                // v0y uses the field Speed_y, not the reduced speed_y, so in every arc it turns
                // negative after Speed_y / g seconds, about 0.17 s with the defaults.
                v0y = Speed_y - g * t;
                offset.y = speed_y * t - g * t * t / 2;

                pos.x += offset.x;
                pos.y += offset.y;

                scoreObj.transform.localPosition = pos;

                yield return new WaitForEndOfFrame();
            }
        }
        /// <summary>
        /// 分值飞向对应的进度条位置
        /// </summary>
        /// <param name="scoreObj"></param>
        /// <param name="teamId"></param>
        /// <param name="score"></param>
        void FlyScore(GameObject scoreObj, int teamId, int score)
        {
            // Tweens the label from where it is to its team's score label, then credits the score
            // and fades it the same way the drop path does. onFinished is cleared first so earlier
            // callbacks on the tween do not run again.
            TweenPosition tp = scoreObj.GetComponent<TweenPosition>();
            tp.from = tp.transform.localPosition;
            tp.to = lbl_score[teamId].transform.localPosition;
            tp.onFinished.Clear();
            tp.onFinished.Add(new EventDelegate(() =>
            {
                this.score[teamId] += score; 
                AddScoreEnd(scoreObj, teamId);
            }
            ));
            tp.ResetToBeginning();
            tp.PlayForward();
        }
        /// <summary>
        /// 分值节点销毁，并刷新进度条
        /// </summary>
        /// <param name="scoreObj"></param>
        /// <param name="teamId"></param>
        void AddScoreEnd(GameObject scoreObj, int teamId)
        {
            // Clearing onFinished leaves only this label's callback. Destroying the label and
            // refreshing the score both wait for the fade to end.
            TweenAlpha ta = scoreObj.GetComponent<TweenAlpha>();
            ta.onFinished.Clear();
            ta.onFinished.Add(new EventDelegate(() =>
            {
                Destroy(scoreObj);
                RefreshScore(teamId);
            }
            ));
            ta.ResetToBeginning();
            ta.PlayForward();
        }
        /// <summary>
        /// 刷新分值
        /// </summary>
        /// <param name="teamId"></param>
        void RefreshScore(int teamId)
        {
            // maxScore is the full-bar score, and the shake marker appears from 60% of it.
            float max = BattlefieldMenuHandler.maxScore;
               
            SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.goal);
            lbl_score[teamId].text = score[teamId].ToString();
            score_shake[teamId].SetActive(score[teamId] >= max * 0.6);
            scoreTps[teamId].ResetToBeginning();
            scoreTps[teamId].PlayForward();
            // Team 0's bar grows to the left and any other team's bar grows to the right, by 183
            // units at full score. With max 100 and score 50, the mask targets x = -35.8 - 91.5 =
            // -127.3 for team 0 and 32.3 + 91.5 = 123.8 otherwise.
            if (teamId == 0)
            {
                var tp = lblMask[teamId].GetComponent<TweenPosition>();
                // The tween is stopped before the current position is read, so a new update starts
                // from wherever the previous one left the mask.
                tp.enabled = false;
                tp.from = lblMask[teamId].transform.localPosition;
                tp.to = new Vector3(-35.8f - score[teamId] / max * 183f, lblMask[teamId].transform.localPosition.y);
                tp.duration = 0.5f;
                tp.ResetToBeginning();
                tp.PlayForward();

                if (score[teamId] >= max * 0.6)
                {
                    var tp1 = score_shake[teamId].GetComponent<TweenPosition>();
                    tp1.enabled = false;
                    tp1.from = score_shake[teamId].transform.localPosition;
                    // The shake marker stays 44.2 units further out than the mask edge (-80
                    // against -35.8). On the other side the gap is 47.7 (80 against 32.3).
                    tp1.to = new Vector3(-80f - score[teamId] / max * 183f, score_shake[teamId].transform.localPosition.y);
                    tp1.duration = 0.5f;
                    tp1.ResetToBeginning();
                    tp1.PlayForward();
                }
            }
            else
            {
                var tp = lblMask[teamId].GetComponent<TweenPosition>();
                tp.enabled = false;
                tp.from = lblMask[teamId].transform.localPosition;
                tp.to = new Vector3(32.3f + score[teamId] / max * 183f, lblMask[teamId].transform.localPosition.y);
                tp.duration = 0.5f;
                tp.ResetToBeginning();
                tp.PlayForward();

                if (score[teamId] >= max * 0.6)
                {
                    var tp1 = score_shake[teamId].GetComponent<TweenPosition>();
                    tp1.enabled = false;
                    tp1.from = score_shake[teamId].transform.localPosition;
                    tp1.to = new Vector3(80f + score[teamId] / max * 183f, score_shake[teamId].transform.localPosition.y);
                    tp1.duration = 0.5f;

                    tp1.ResetToBeginning();
                    tp1.PlayForward();
                }
            }
        }
    }
}
