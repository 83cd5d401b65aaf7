// Replacement for the game's missing PropHole: one battle prop slot (the prop in it, its count, lock and unlock price).
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class PropHole
    {
        public int id;
        public int propId;
        public int propnum;
        public bool isLock;
        public Coin unlockPrice;

        /// <summary>
        /// The slot's content as the server gets it.
        /// </summary>
        public Prop prop
        {
            get { return new Prop { id = propId, num = propnum }; }
        }
    }
}
