/*
 * Reads the prop table JSON once, in the singleton's constructor, as a list of record dictionaries
 * keyed by the KEY_ constants. On request it turns records into PropInfo protobuf objects or
 * parses their attribute strings. Lookups by prop id go through a lazily filled dictionary cache.
 * GetProp searches a lazily built list of all PropInfo objects. Numeric fields arrive boxed as
 * long and are narrowed to int, and prop_attr holds a nested JSON string that is parsed only when
 * asked for.
 */
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using System;

namespace Sky.Privirex
{ 
    public class PropHelper
    {
        /// <summary>
        /// Created on first use of the class; its constructor loads PropInfoList, the one record
        /// list every method works from.
        /// </summary>
        public static readonly PropHelper Instance = new PropHelper();

        private PropHelper()
        {
            propJson = "tbl_prop_info.Json";
            PropInfoList = (List<object>)GameUtil.getJson(propJson)["RECORDS"];
        }
        /// <summary>
        /// json Key
        /// </summary>
        public const string KEY_ID = "propId";
        /// <summary>
        /// Field names read from each record dictionary; prop_id is the one used as the record's
        /// id.
        /// </summary>
        public const string KEY_PROP_ID = "prop_id";
        public const string KEY_ICON_ID = "icon_id";
        public const string KEY_IMG_ID = "img_id";

        public const string KEY_PROP_TYPE = "prop_type";

        public const string KEY_PROP_NAME = "prop_name";
        public const string KEY_PROP_ATTR = "prop_attr";

        /// <summary>
        /// These keys belong to the nested prop_attr JSON string, not the record, and match
        /// PropAttr's field names.
        /// </summary>
        public const string KEY_PROP_ATTR_EXPIRESEC = "expireSec";

        public const string KEY_PROP_ATTR_USETIMES = "useTimes";

        public const string KEY_PROP_ATTR_UPGRADE_TO = "upgrade_to";

        public const string KEY_PROP_ATTR_SHEEPTYPE = "sheepType";
        /// <summary>
        /// 道具描述
        /// </summary>
        public const string KEY_PROP_DESC = "prop_desc";

        /// <summary>
        /// 默认价格
        /// </summary>
        public const string KEY_UNIT_PRICE = "unit_price";
        /// <summary>
        /// 0金币1⭐
        /// </summary>
        public const string KEY_UNIT_PRICE_TYPE = "unit_price_type";

        /// <summary>
        /// 解锁价格
        /// </summary>
        public const string KEY_UNLOCK_PRICE = "unlock_price";
        /// <summary>
        /// 0金币1⭐
        /// </summary>
        public const string KEY_UNLOCK_PRICE_TYPE = "unlock_price_type";
        /// <summary>
        /// 客户端扩展字段
        /// </summary>
        public const string CLIENT_EXT = "client_ext";

        private string propJson;
        private List<object> PropInfoList;

        /// <summary>
        /// Maps prop id to its record, filled one id at a time by GetPropInfoWithPropId.
        /// </summary>
        private Dictionary<int, object> PropInfoDic;

        /// <summary>
        /// All records converted to PropInfo, built by InitAllProps on the first GetProp call.
        /// </summary>
        private List<PropInfo> Props;

        //初始化全部道具
        public void InitAllProps()
        {
            ConvertJsonToPropInfo(propJson, out Props);
        }

        /// <summary>
        /// 转换道具Json 到 PropInfo proto结构
        /// </summary>
        public void ConvertJsonToPropInfo(string name, out List<PropInfo> props, int? type = null)
        {
            // Builds a new list on every call. name is used only to load the table if PropInfoList
            // is still null. An empty or missing table gives an empty list, not null.
            props = new List<PropInfo>();
            if (PropInfoList == null)
            {
                PropInfoList = (List<object>)GameUtil.getJson(name)["RECORDS"];
            }

            if (PropInfoList == null || PropInfoList.Count == 0)
            {
                return;
            }

            for (int i = 0; i < PropInfoList.Count; i++)
            {
                Dictionary<string, object> prop = PropInfoList[i] as Dictionary<string, object>;

                // When type is given, only records whose prop_type equals it are kept; type 2 over
                // records of types 1, 2, 2 gives two PropInfo objects. The boxed value is unboxed
                // as long first, since unboxing a long straight to int throws.
                if (type != null && (int)((long)prop[KEY_PROP_TYPE]) != type)
                {
                    continue;
                }

                PropInfo propInfo;
                CovertPropObjToPropInfo(prop, out propInfo);

                props.Add(propInfo);
            }
        }

        /// <summary>
        /// 转换道具对象到 PropInfo proto结构
        /// </summary>
        public void CovertPropObjToPropInfo(object propObj, out PropInfo propInfo)
        {
            // A null record gives a null PropInfo instead of throwing.
            if (propObj == null)
            {
                propInfo = null;
                return;
            }
            Dictionary<string, object> prop = propObj as Dictionary<string, object>;

            propInfo = new PropInfo();
            propInfo.id = (int)((long)prop[KEY_PROP_ID]);
            propInfo.name = (string)prop[KEY_PROP_NAME];
            propInfo.attribute = (string)prop[KEY_PROP_ATTR];
            propInfo.instruction = (string)prop[KEY_PROP_DESC];

            // The ?? 0L default covers a key stored with a null value, giving type 0 and price 0;
            // a key that is absent still throws from the dictionary indexer.
            propInfo.price = new com.melretra.yangyang.protobuf.Coin()
            {
                type = (int)((long)(prop[KEY_UNIT_PRICE_TYPE] ?? 0L)),
                price = (int)((long)(prop[KEY_UNIT_PRICE] ?? 0L))
            };
            propInfo.unLockPrice = new com.melretra.yangyang.protobuf.Coin()
            {
                type = (int)((long)(prop[KEY_UNLOCK_PRICE_TYPE] ?? 0L)),
                price = (int)((long)(prop[KEY_UNLOCK_PRICE] ?? 0L))
            };
        }
 
        /// <summary>
        /// 获取所有道具列表
        /// </summary>
        public List<object> GetPropinfoList()
        {
            return PropInfoList;
        }

        /// <summary>
        /// 获取道具属性
        /// </summary>
        public PropAttr GetPropAttr(int propId)
        {
            // Returns null when the id is unknown or prop_attr is null; otherwise JsonUtility
            // parses the nested string into a PropAttr.
            Dictionary<string, object> propInfo = GetPropInfoWithPropId(propId);
            PropAttr propAttr = null;

            if (propInfo != null && propInfo[KEY_PROP_ATTR] != null)
            {
                propAttr = JsonUtility.FromJson<PropAttr>(propInfo[KEY_PROP_ATTR] as string);
            }

            return propAttr;
        }

        /// <summary>
        /// 获取道具可升级道具
        /// </summary>
        public int GetPropUpgrade(int propId)
        {
            // Returns -1, the same value as PropAttr.defaultVaule, when the id is unknown,
            // prop_attr is null, the string does not parse to an object, or upgrade_to is absent.
            Dictionary<string, object> propInfo = GetPropInfoWithPropId(propId);

            if (propInfo != null && propInfo[KEY_PROP_ATTR] != null)
            {
                Dictionary<string, object> attrInfo = GameUtil.getJsonByString(propInfo[KEY_PROP_ATTR] as string) as Dictionary<string, object>;

                if (attrInfo == null)
                {
                    return -1;
                }

                if (attrInfo.ContainsKey(KEY_PROP_ATTR_UPGRADE_TO))
                {
                    return (int)((long)attrInfo[KEY_PROP_ATTR_UPGRADE_TO]);
                }

                return -1;
            }
            return -1;
        }

        /// <summary>
        /// 根据PropId获取道具配置信息
        /// </summary>
        public Dictionary<string, object> GetPropInfoWithPropId(int propId)
        {
            Dictionary<string, object> dic = null;
            if (PropInfoDic == null) {

                PropInfoDic = new Dictionary<int, object>();
                
            }
            // Only hits are cached, so an id missing from the table is searched for again on every
            // call. Example: the first call for id 5 scans PropInfoList and stores the record, and
            // later calls read it from the dictionary.
            if (!PropInfoDic.ContainsKey(propId))
            {              
                var obj = PropInfoList.Find(c =>((int)((long)(c as Dictionary<string, object>)[KEY_PROP_ID])) == propId);
                if (obj != null)
                {
                    PropInfoDic.Add(propId, obj);
                }
            }
            if (PropInfoDic.ContainsKey(propId)) {
                dic = PropInfoDic[propId] as Dictionary<string, object>;
            }
            return dic;
           
        }

        public PropInfo GetProp(int propId)
        {
            // Props is built once without a type filter; GetPropsByType does not reuse it.
            if (Props != null)
            {
                return Props.Find(c => c.id == propId);
            }
            InitAllProps();
            return Props.Find(c => c.id == propId);

        }

        public List<PropInfo> GetPropsByType(int type)
        {
            List<PropInfo> props = null;
            // Filters the raw records again on each call.
            ConvertJsonToPropInfo(propJson, out props, type);

            return props;

        }


    }

    /// <summary>
    /// 我的道具属性类 
    /// </summary>
    [Serializable]
    public class PropAttr
    {
        /// <summary>
        /// -1 marks an attribute that is not set; the constructor puts it in all four fields.
        /// </summary>
        public const int defaultVaule = -1;
        public int useTimes;
        public int sheepType;
        public int expireSec;
        public int upgrade_to;
        public PropAttr() 
        {
            useTimes = defaultVaule;
            sheepType = defaultVaule;
            expireSec = defaultVaule;
            upgrade_to = defaultVaule;
        }
    }
}
