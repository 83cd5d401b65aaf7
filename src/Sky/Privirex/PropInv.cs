// Replacement for the game's missing PropInv: one prop as the client shows it (table data, count, lock, prices, attributes).
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class PropInv
    {
        public enum AttriEnum
        {
            sheeptype,
            useTimes,
            expireSec
        }

        public int PropId { get; set; }
        public string Name { get; set; }
        public string Instruction { get; set; }
        public int Propnum { get; set; }
        public bool isLock { get; set; }
        public Coin PropPrice { get; set; }
        public Coin UnlockPrice { get; set; }
        public Dictionary<AttriEnum, object> AttriDic { get; private set; }

        public PropInv()
        {
            AttriDic = new Dictionary<AttriEnum, object>();
        }

        /// <summary>
        /// Attributes come from the table's prop_attr JSON: sheepType and useTimes as int. expireSec
        /// is only a key here (a timed prop); its value stays null until PropManager sets the
        /// server's expiry date, a boxed long of Unix milliseconds.
        /// </summary>
        public PropInv(PropInfo prop, int num) : this()
        {
            PropId = prop.id;
            Name = prop.name;
            Instruction = prop.instruction;
            Propnum = num;
            PropPrice = new Coin(prop.price);
            UnlockPrice = new Coin(prop.unLockPrice);
            if (string.IsNullOrEmpty(prop.attribute))
                return;
            var attr = GameUtil.getJsonByString(prop.attribute) as Dictionary<string, object>;
            if (attr == null)
                return;
            if (attr.ContainsKey(PropHelper.KEY_PROP_ATTR_SHEEPTYPE))
                AttriDic[AttriEnum.sheeptype] = (int)(long)attr[PropHelper.KEY_PROP_ATTR_SHEEPTYPE];
            if (attr.ContainsKey(PropHelper.KEY_PROP_ATTR_USETIMES))
                AttriDic[AttriEnum.useTimes] = (int)(long)attr[PropHelper.KEY_PROP_ATTR_USETIMES];
            if (attr.ContainsKey(PropHelper.KEY_PROP_ATTR_EXPIRESEC))
                AttriDic[AttriEnum.expireSec] = null;
        }
    }
}
