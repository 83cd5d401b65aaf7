/*
 * Keeps a process-wide cache of loaded AssetBundles and of asset arrays, keyed by a caller-chosen
 * unique name. The QSingleton base and private constructor make the single instance the only way
 * in. Each key maps to one AssetBundlePoolObj, whose bundle and asset array are set separately by
 * the two add overloads, so an entry may hold either or both. Getters return null for an unknown
 * name, and removal unloads the stored bundle before dropping the entry.
 */
using System;
using System.Collections.Generic;
using QFramework;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sky.Privirex 
{
	/// <summary>
	/// AB包缓存池 
	/// </summary>
    public class AssetBundlePool  : QSingleton<AssetBundlePool>{
        Dictionary<string,AssetBundlePoolObj> pool = new Dictionary<string, AssetBundlePoolObj>();
        private AssetBundlePool()
        {
        }
        /// <summary>
        /// 根据AB包名 /对象
        /// </summary>
        /// <param name="_name">唯一ID </param>
        /// <param name="allObj">assets</param>
        public void addAssetBundleToPool(string _name,Object [] allObj)
        {
            // An existing entry is updated in place and keeps any bundle stored under the same
            // name.
            if(pool.ContainsKey(_name))
            {
                pool[_name].allAssets = allObj;
            }
            else 
            {
                Debug.LogError("addAssetBundleToPool "+_name + allObj);
                pool.Add(_name,new AssetBundlePoolObj{name = _name,allAssets = allObj});
            }
            
        }
        /// <summary>
        /// 根据AB包名 /AB 包
        /// </summary>
        /// <param name="_name">唯一ID</param>
        /// <param name="_ab">AB包</param>
        public void addAssetBundleToPool(string _name,AssetBundle _ab)
        {
           // An existing entry is updated in place and keeps any asset array stored under the same
           // name.
           if(pool.ContainsKey(_name))
            {
                pool[_name].ab = _ab;
            }
            else 
            {
                pool.Add(_name,new AssetBundlePoolObj{name = _name,ab = _ab});
            }
        }
        public void removeAssetBundleToPool(string _name)
        {
            if(pool.ContainsKey(_name))
            {
                // Unload(true) also destroys every object loaded from this bundle, including ones
                // callers still hold.
                if(pool[_name].ab != null)
                    pool[_name].ab.Unload(true);
                pool.Remove(_name);
            }
        }
        public Object[] getAssetBundleLocalFileRequestFromPool(string _name)
        {
            Debug.LogError("getAssetBundleLocalFileRequestFromPool "+ _name);
            if(pool.ContainsKey(_name))
            {
                Debug.LogError("getAssetBundleLocalFileRequestFromPool "+ _name+"save");
                // Returns the stored array itself, so changes the caller makes are seen by the
                // pool. The result is null when only a bundle was added under this name.
                return pool[_name].allAssets;
            }
            return null;
        }
         public AssetBundle getAssetBundleFromPool(string _name)
        {
           
            if(pool.ContainsKey(_name))
            {
                return pool[_name].ab;
            }
            return null;
        }
        
    }
    /// <summary>
    /// One cache entry, whose name repeats its dictionary key.
    /// </summary>
    public class AssetBundlePoolObj 
    {
       public Object [] allAssets;
       public string name;
       public AssetBundle ab;
       public bool isUpdate = false;
    }
}
