/*
 * Static lookups for prop image and icon names, player info conversion and rank data. Prop images
 * come from fixed id ranges first and fall back to the PropHelper table; rank queries go to
 * PlayRankHelper by score.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class SkyTools : MonoBehaviour
    {
        /// <summary>
        /// Branches are checked in order: 9001 gives "prop_info_img_9001"; 2500 gives
        /// "prop_info_icon_2500"; 4004 gives "prop_info_icon_4", tested before the 4000–5000 range;
        /// 4010 gives "grass_10"; anything else, such as 3000 or 5000, uses the table's img_id.
        /// </summary>
        public static string getPropImg(long id)
        {
            if (id == 9001)
            {
                return "prop_info_img_9001";
            }
            else if (id > 2000 && id < 3000)
            {
                return "prop_info_icon_" + id;
            }
            else if (id == 4004 || id == 4005)
            {
                return "prop_info_icon_" + (id - 4000);
            }
            else if (id > 4000 && id < 5000)
            {
                return "grass_" + (id - 4000);
            }
            else
            {
                var info = PropHelper.Instance.GetPropInfoWithPropId((int)id);
                return info["img_id"] as string;
            }
        }

        public static long PlayerInfoToUserId(com.melretra.yangyang.protobuf.PlayerInfo info)
        {
            return info.userId;
        }

        public static com.melretra.yangyang.protobuf.PlayerInfo UserIdToPlayerInfo(long info)
        {
            var pi = new com.melretra.yangyang.protobuf.PlayerInfo();
            pi.userId = info;
            return pi;
        }

        public static string getPropIcon(long id)
        {
            var info = PropHelper.Instance.GetPropInfoWithPropId((int)id);
            return info != null ? info["icon_id"] as string : string.Empty;
        }

        public static Dictionary<string, object> GetRankInfo(long score)
        {
            return PlayRankHelper.Instance.GetRankInfoBuyScore(score);
        }

        public static string GetRankName(long score)
        {
            var data = PlayRankHelper.Instance.GetRankInfoBuyScore(score);
            // Joins name and lv, so name "Gold" with lv 2 gives "Gold2".
            return (string)data["name"] + data["lv"];
        }
    }
}
