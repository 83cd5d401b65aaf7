/*
 * Pairs a currency type with an integer amount, built from raw integers or from a protobuf coin
 * message, and looks up its display name and icon through PropHelper using the type's integer
 * value. All three CompareCoin overloads end in the four-argument form, which checks for the same
 * type and an amount no greater than the second one.
 */
using System;
using yangyang.Type;
namespace Sky.Privirex
{
    public class Coin
    {
        CoinType _type;
        public CoinType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Name
        {
            get
            {
                // When PropHelper has no entry for this type, the name falls back to an empty
                // string instead of failing.
                if (PropHelper.Instance.GetProp((int)Type) != null)
                    return PropHelper.Instance.GetProp((int)Type).name;
                else
                {
                    return string.Empty;
                }
            }
        }

        public string Icon
        {
            get
            {
                // Same lookup as Name; the icon comes from the prop's id via SkyTools, or an empty
                // string when no prop is found.
                if (PropHelper.Instance.GetProp((int)Type) != null)
                    return SkyTools.getPropIcon(PropHelper.Instance.GetProp((int)Type).id);
                else
                {
                    return string.Empty;
                }
            }
        }

        int _price;
        public int Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public Coin(int type, int price)
        {
            Type = (CoinType)type;
            Price = price;
        }

        public Coin(com.melretra.yangyang.protobuf.Coin coin)
        {
            Type = (CoinType)coin.type;
            Price = coin.price;
        }

        public static bool CompareCoin( Coin coin1, Coin coin2 )
        {
            // coin2's type and price become the limit that coin1 is checked against.
            return CompareCoin( coin1, coin2.Type, coin2.Price );
        }

        public static bool CompareCoin( Coin coin1, CoinType type, long num )
        {
            return CompareCoin( coin1.Type, coin1.Price, type, num );
        }

        public static bool CompareCoin( CoinType type1, long num1, CoinType type2, long num2 )
        {
            // For example, (gold, 50) against (gold, 80) gives true, (gold, 90) against (gold, 80)
            // gives false, and any pair of different types gives false whatever the amounts.
            return (type1 == type2) && !(num1 > num2);
        }
    }
}
