/*
 * Shows one match room and drives its button from the match timeline. setMsgToView blanks and
 * hides everything when the RoomInfo has no match data; otherwise it fills the fee, the reward
 * text and the background, then calls DealWithStatus. DealWithStatus compares the current time
 * with the entry start, fight start and fight end, then sets the time text, the button label and
 * which RoomChooseCtrl handler goes into Notify. During the pre-start phase it runs a countdown
 * coroutine that re-enters DealWithStatus once the fight start has passed.
 */
using UnityEngine;
using System.Collections;

namespace Sky.Privirex
{
    public class MatchItemMsg : IMsg
    {
        /// <summary>
        /// Seconds between countdown refreshes, passed to CountTime as perCount.
        /// </summary>
        private int timeCount = 60;
        UILabel lbl_name;
        UILabel lbl_content;
        UILabel lbl_cost;
        UILabel lbl_time;
        UILabel lbl_btninfo;
        UIButton btn;
        UITexture tex_bg;

        public MatchItemMsg()
        {

        }

        protected override void Awake()
        {
            base.Awake();
            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            lbl_content = transform.Find("lbl_content").GetComponent<UILabel>();
            lbl_cost = transform.Find("lbl_cost").GetComponent<UILabel>();
            lbl_time = transform.Find("lbl_time").GetComponent<UILabel>();
            btn = transform.Find("btn").GetComponent<UIButton>();
            lbl_btninfo = btn.transform.GetComponentInChildren<UILabel>();
            tex_bg = transform.GetComponent<UITexture>();
        }

        /// <summary>
        /// override setMsgToView
        /// </summary>
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            com.melretra.yangyang.protobuf.RoomInfo roomInfo = body as com.melretra.yangyang.protobuf.RoomInfo;
            com.melretra.yangyang.protobuf.MatchRoomInfo matchRInfo = roomInfo.matchRoomInfo;
            if (matchRInfo == null)
            {
                lbl_name.text = string.Empty;
                lbl_content.text = string.Empty;
                lbl_cost.text = string.Empty;
                tex_bg.mainTexture.name = string.Empty;
                lbl_time.text = string.Empty;
                btn.gameObject.SetActive(false);
                // Stopping here keeps a countdown started for an earlier body from writing into
                // the blanked label.
                StopAllCoroutines();
                return;
            }
            else
            {
                lbl_name.text = string.Empty;
                lbl_content.text = matchRInfo.rewardDescription;
                lbl_cost.text = "报名费: " + matchRInfo.entryFee;
                tex_bg.mainTexture.name = roomInfo.picurl;
                DealWithStatus();
            }
        }

        void DealWithStatus()
        {
            // This runs on every pass, including re-entry from the countdown callback, so each
            // item has at most one countdown at a time.
            StopAllCoroutines();
            com.melretra.yangyang.protobuf.RoomInfo roomInfo = body as com.melretra.yangyang.protobuf.RoomInfo;
            var matchRInfo = roomInfo.matchRoomInfo;
            long registration = matchRInfo.matchEntryStartTime;//报名时间
            long entryEnd = matchRInfo.matchEntryEndTime;//报名结束时间
            long fightStart = matchRInfo.matchFrightStartTime;//比赛开始时间
            long fightEnd = matchRInfo.matchFrightEndTime;//比赛结束时间
            long over = matchRInfo.matchEndTime;//已结束
            // The current time is converted to the same integer form as the match fields so that
            // plain comparisons order the phases.
            long nowTime = GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime());//当前时间

            if (nowTime < registration)//还没到报名时间
            {
                var fStartTime = GameUtil.CovertIntDateTime(fightStart);
                var fEndTime = GameUtil.CovertIntDateTime(fightEnd);
                var now = GameUtil.GetNowDateTime();
                // Only month and day are compared. A fight within one day shows a time range,
                // prefixed with "today" text when that day is today and with the month-day
                // otherwise. A fight spanning days shows a month-day range only.
                if (fStartTime.Month == fEndTime.Month && fStartTime.Day == fEndTime.Day)
                {
                    if (fStartTime.Month == now.Month && fStartTime.Day == now.Day)
                    {
                        lbl_time.text = "今天" + string.Format("{0:t}", fStartTime) + "~" + string.Format("{0:t}", fEndTime);
                    }
                    else
                    {
                        lbl_time.text = string.Format("{0:M}", fStartTime) + string.Format("{0:t}", fStartTime) + "~" + string.Format("{0:t}", fEndTime);
                    }
                }
                else
                {
                    lbl_time.text = string.Format("{0:M}", fStartTime) + "~" + string.Format("{0:M}", fEndTime);
                }
                // No button is shown before registration opens.
                btn.gameObject.SetActive(false);
            }
            else if (nowTime < fightStart)//开赛倒计时
            {
                long countTime = fightStart - nowTime;
                // Match times are in milliseconds, as GameUtil.CovertIntDateTime reads them.
                var ts = System.TimeSpan.FromMilliseconds(countTime);
                // Hours come from TotalHours and can exceed 23; for example, 93,780,000 ms is 26h
                // 3m and shows as "26:03".
                lbl_time.text = "即将开赛 " + (int)ts.TotalHours + ":" + ts.Minutes.ToString("00");
                lbl_btninfo.text = "报名";
                Notify = RoomChooseCtrl.Instance.SignUp;
                btn.gameObject.SetActive(true);
                // The total is rounded up to whole seconds: 125,500 ms gives 126, so with a
                // 60-second step the ticks come at 60, 120 and 180 s. The third tick finds the
                // start passed and calls DealWithStatus.
                StartCoroutine(CountTime(timeCount, (countTime + 999) / 1000, () =>
                {
                    var countTime1 = fightStart - GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime());
                    if (countTime1 > 0)
                    {
                        var ts1 = System.TimeSpan.FromMilliseconds(countTime1);
                        lbl_time.text = "即将开赛 " + (int)ts1.TotalHours + ":" + ts1.Minutes.ToString("00");
                    }
                    else
                    {
                        DealWithStatus();
                    }
                }));
            }
            else if (nowTime < fightEnd)//比赛进行中
            {
                lbl_time.text = "比赛进行中";
                // The button label includes restFightNum in parentheses.
                lbl_btninfo.text = "参战(" + matchRInfo.restFightNum + ")";
                Notify = RoomChooseCtrl.Instance.JoinFight;
                btn.gameObject.SetActive(true);
            }
            else
            {
                // Any time at or after fightEnd lands here.
                lbl_time.text = "比赛结束";
                lbl_btninfo.text = "查看排名";
                Notify = RoomChooseCtrl.Instance.CheckRank;
                btn.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Waits perCount seconds of real time, unaffected by timeScale, then subtracts perCount
        /// and calls perNotify. It ends once totalCount is no longer positive.
        /// </summary>
        IEnumerator CountTime(int perCount, long totalCount, System.Action perNotify)
        {
            while (totalCount > 0)
            {
                yield return new WaitForSecondsRealtime(perCount);
                totalCount -= perCount;
                if (perNotify != null)
                {
                    perNotify();
                }
            }
        }

    }
}
