/*
 * Shows one phrase entry with its name and, when bLeftTimeActive is set, a remaining-time label.
 * setMsgToView resolves the entry's limited and permanent shop props through PropManager.PropsDic,
 * then picks the label. A permanent prop that is present and not expired shows permanent text.
 * Otherwise the label shows an expiry countdown or a use count from the limited prop's attributes,
 * or it is hidden. bCountSec is set only for a running expiry countdown and lets Update call
 * Refresh at most once per second.
 */
using System;
using UnityEngine;
using QFramework;
namespace Sky.Privirex
{
    public class PhraseItemMsg : IMsg
    {
        /// <summary>
        /// The constructor sets this true. When it is false, setMsgToView hides the time label and
        /// skips every expiry check.
        /// </summary>
        public bool bLeftTimeActive;
        UILabel lbl_name;
        UILabel lbl_leftTime;
        UISprite bg;

        PropInv limit;
        PropInv forever;

        bool bCountSec;
        float lastTime;

        public PhraseItemMsg()
        {
            bLeftTimeActive = true;
        }


        /// <summary>
        /// override Awake func
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            lbl_leftTime = transform.Find("lbl_time").GetComponent<UILabel>();
            bg = transform.Find("bg").GetComponent<UISprite>();
        }

        /// <summary>
        /// override setMsgToView
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            PhraseMgr.PhraseItem phraseItem = body as PhraseMgr.PhraseItem;
            if (null != phraseItem.shop_limit)
            {
                // prop_id must be a key of PropsDic, or the indexer throws.
                limit = PropManager.Instance.PropsDic[(long)phraseItem.shop_limit["prop_id"]];
            }
            else
            {
                limit = null;
            }

            if (null != phraseItem.shop_forever)
            {
                forever = PropManager.Instance.PropsDic[(long)phraseItem.shop_forever["prop_id"]];
            }
            else
            {
                forever = null;
            }

            lbl_name.text = phraseItem.name;
            if (bLeftTimeActive)
            {
                string leftTime = string.Empty;

                // Resetting here keeps an earlier entry's countdown from ticking on an entry that
                // has no expiry.
                bCountSec = false;

                System.DateTime nowTime = GameUtil.GetNowDateTime();
                // The permanent prop wins unless it is missing or CheckExpire reports it expired.
                if (forever == null || QSingleton<PropManager>.Instance.CheckExpire(forever.PropId))
                {
                    if (limit != null && limit.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
                    {

                        if (limit.AttriDic[PropInv.AttriEnum.expireSec] != null)
                        {
                            System.DateTime expireTime = GameUtil.CovertIntDateTime((long)limit.AttriDic[PropInv.AttriEnum.expireSec]);
                            System.TimeSpan leftTimes = expireTime.Subtract(nowTime);

                            lbl_leftTime.gameObject.SetActive(true);
                            if (nowTime > expireTime)
                            {
                                // Past expiry shows "00:00", and bCountSec stays false, so no
                                // further refreshes run.
                                leftTime = "00:00";
                            }
                            else if (leftTimes.TotalDays >= 1)
                            {
                                bCountSec = true;
                                // Days are rounded to the nearest whole number: 1 day 14 hours is
                                // 1.58 days and shows as 2.
                                leftTime = Mathf.RoundToInt((float)leftTimes.TotalDays) + "天";
                            }
                            else if (leftTimes.TotalMinutes >= 60)
                            {
                                // From one hour up to a day the label shows hours:minutes, so
                                // 3h05m20s shows "03:05".
                                leftTime = string.Format("{0:00}:{1:00}", leftTimes.Hours, leftTimes.Minutes);
                                bCountSec = true;
                            }
                            else
                            {
                                // Under an hour the label shows minutes:seconds, so 42m07s shows
                                // "42:07".
                                leftTime = string.Format("{0:00}:{1:00}", leftTimes.Minutes, leftTimes.Seconds);
                                bCountSec = true;
                            }

                        }
                    }
                    else if (limit != null && limit.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes))
                    {
                        // A use-count label never sets bCountSec, so it does not refresh each
                        // second.
                        if (limit.AttriDic[PropInv.AttriEnum.useTimes] != null)
                        {
                            int times = (int)limit.AttriDic[PropInv.AttriEnum.useTimes];

                            leftTime = times + "次";
                            lbl_leftTime.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // With neither expiry nor use count on the limited prop, or with no
                        // limited prop, the label is hidden.
                        leftTime = string.Empty;

                        lbl_leftTime.gameObject.SetActive(false);
                    }
                }
                else
                {
                    leftTime = "永久";
                    lbl_leftTime.gameObject.SetActive(true);
                }

                lbl_leftTime.text = leftTime;
            }
            else
            {
                lbl_leftTime.gameObject.SetActive(false);
            }
            ResetAnchors();
        }

        private void ResetAnchors()
        {
        }

        void Update()
        {
            // lastTime starts at 0, so once Time.time reaches 1 the first qualifying frame
            // refreshes at once.
            if (bCountSec && (Time.time - lastTime) >= 1f)
            {
                lastTime = Time.time;
                Refresh();
            }
        }
    }
}
