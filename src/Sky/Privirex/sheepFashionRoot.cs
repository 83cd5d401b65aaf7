/*
 * The root of the fashion data. The constructor creates one sheepFashionSheepType for each key
 * from 1 to 5. clean empties each type's fashion dictionary but keeps the five entries and their
 * CurFashion values. clean expects keys 1 to 5 to still be present.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex {
    [Serializable]
    public class sheepFashionRoot {
        [SerializeField]
        private ShopMgr.PopEnum curType;
        public Dictionary<int, sheepFashionSheepType> sheepType;
        public sheepFashionRoot() {
            sheepType = new Dictionary<int, sheepFashionSheepType>();
            for (int idx = 1; idx < 6; ++idx) {
                sheepType.Add(idx, new sheepFashionSheepType());
            }
        }
        public void clean() {
            for (int idx = 1; idx < 6; ++idx) {
                sheepType[idx].fashion.Clear();
            }
        }
    }
}
