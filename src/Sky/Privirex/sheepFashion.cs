/*
 * One shop fashion entry built from a parsed dictionary. Numbers arrive boxed as long and are
 * unboxed as long before narrowing to int. A missing key or a value of another type throws during
 * construction. attr is looked up from the prop id once the other fields are read.
 */
using System;
using System.Collections.Generic;

namespace Sky.Privirex {
    [Serializable]
    public class sheepFashion {
        public int id;
        public int tab_id;
        public int propId;
        public int count;
        public int price_type;
        public int price;
        public string img_id;
        public string tag;
        public string sky_pay_point;
        public string product_name;
        public string product_desc;
        public PropAttr attr;

        public sheepFashion(Dictionary<string, object> temp) {
            id = (int)(long)temp["id"];
            tab_id = (int)(long)temp["tab_id"];
            propId = (int)(long)temp["prop_id"];
            count = (int)(long)temp["count"];
            price_type = (int)(long)temp["price_type"];
            price = (int)(long)temp["price"];
            img_id = (string)temp["img_id"];
            tag = (string)temp["tag"];
            sky_pay_point = (string)temp["sky_pay_point"];
            product_name = (string)temp["product_name"];
            product_desc = (string)temp["product_desc"];
            attr = PropHelper.Instance.GetPropAttr(propId);
        }
    }
}
