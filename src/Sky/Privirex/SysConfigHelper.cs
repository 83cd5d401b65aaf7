/*
 * Loads the system config table once, when the singleton is created. JsonUtility parses it into
 * SysConfigItem records, which are then indexed by key. getValue and getDesc read from that
 * dictionary and return null for any key not found.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Sky.Privirex
{
    public class SysConfigHelper
    {   
        public static readonly SysConfigHelper Instance = new SysConfigHelper();
        string JsonName;
        List<SysConfigItem> sysItems;

        Dictionary<string, SysConfigItem> sysConfigDic;

        private SysConfigHelper()
        {
            JsonName = "tbl_system_config";
            String jsonDate = SheepJsonDate.getDate (JsonName);
            // JsonUtility cannot parse a top-level array, so the table is read through the
            // JsonRECORDS wrapper object.
            sysItems =  JsonUtility.FromJson<JsonRECORDS<SysConfigItem>>(jsonDate).RECORDS;
            if(sysConfigDic == null)
            {
                sysConfigDic = new Dictionary<string, SysConfigItem>();
            }
            sysConfigDic.Clear();
            for(int i = 0, max = sysItems.Count; i < max; i ++)
            {
                SysConfigItem item = sysItems[i];
                // On a duplicate key the first record is kept and each later one is logged and
                // skipped.
                if(sysConfigDic.ContainsKey(item.key))
                {
                    Debug.LogError("配置表key重复："+item.key);
                    continue;
                }
                sysConfigDic.Add(item.key, item);
            }
            
        }

        public string getValue(string key)
        {            
            // A key stored with a null item also gives null.
            if (sysConfigDic.ContainsKey(key) && sysConfigDic[key] != null) 
            {      
                return sysConfigDic[key].value;
            }
            return null;
        }

        public string getDesc(string key)
        {
            if (sysConfigDic.ContainsKey(key) && sysConfigDic[key] != null)
            {
                return sysConfigDic[key].desc;
            }
            return null;
        }
    }

    [Serializable]
    public class JsonRECORDS<T>
    {
        /// <summary>
        /// The field name must match the JSON property exactly, since JsonUtility maps fields by
        /// name.
        /// </summary>
        public List<T> RECORDS;
    }

    [Serializable]
    public class SysConfigItem
    {
        public string key;
        public string value;
        public string desc;
    }
}
