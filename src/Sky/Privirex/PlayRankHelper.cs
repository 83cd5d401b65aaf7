/*
 * Loads season level reward records from a JSON table into a list sorted by ascending score, and
 * picks the record that applies to a given score. The single Instance performs the load in its
 * private constructor when the type initializes that field. After that, lookups and GetRankList
 * read the same cached list.
 */
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
    /// <summary>
    /// 游戏等级提升的奖励辅助类
    /// </summary>
    public class PlayRankHelper
    {
        public static readonly PlayRankHelper Instance = new PlayRankHelper();
        public const string JSON = "tbl_season_level_rewards.Json";
        public const string KEY_ROOT = "RECORDS";
        public const string KEY_NAME = "name";
        public const string KEY_LV = "lv";
        public const string KEY_SCORE = "score";
        public const string KEY_DIAMOND_NUM = "diamond";
        public const string KEY_GOLD_NUM = "gold";
        public const string KEY_IMAGE = "image";

        /// <summary>
        /// Each entry is a Dictionary&lt;string, object&gt; record whose score value is stored as a
        /// long, as the casts below require.
        /// </summary>
        private List<object> RankList;
        private PlayRankHelper()
        {
            CacheRankList();
        }

        private void CacheRankList()
        {
            RankList = GameUtil.getJson(JSON)[KEY_ROOT] as List<object>;
            RankList.Sort((left, right) =>
            {
                Dictionary<string,object> lk = left as Dictionary<string, object>;
                Dictionary<string, object> rk = right as Dictionary<string, object>;

                // Scores are unboxed as long and then narrowed to int for the comparison.
                int x = (int)(long)lk[KEY_SCORE];
                int y = (int)(long)rk[KEY_SCORE];

                if (x < y)
                {
                    return -1;
                }
                else if (x == y)
                {
                    return 0;
                }
                return 1;
            });
        }

        /// <summary>
        /// 通过当前分数拿到评级
        /// </summary>
        /// <param name="score"></param>
        /// <returns></returns>
        public Dictionary<string, object> GetRankInfoBuyScore(long score)
        {
            // Finds the first record whose score exceeds the given score. With thresholds 0, 100
            // and 200, a score of 150 selects the 200 record and a score of 100 also selects it.
            int index = RankList.FindIndex(c=> 
            {
                return (long)(c as Dictionary<string, object>)[KEY_SCORE] > score;
            });

            // When no record exceeds the score, the lookup falls back to the last, highest-score
            // record. For example, with thresholds 0, 100 and 200, a score of 250 gets the 200
            // record.
            index = index < 0 ? RankList.Count - 1 : index;
            Dictionary<string, object> rankInfo = RankList[index] as Dictionary<string, object>;
            return rankInfo;
        }

        /// <summary>
        /// 拿到全部等级信息
        /// </summary>
        /// <returns></returns>
        public List<object> GetRankList()
        {
            // Returns the cached list itself, so callers see the sorted order, and any change they
            // make affects later lookups.
            return RankList;
        }
    }
}
