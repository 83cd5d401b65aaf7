/*
 * Per-sheep-type fashion state: the selected fashion id, kept in a serialized private field behind
 * CurFashion, and a map from int keys to groups of fashion entries, starting empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex {
    [Serializable]
    public class sheepFashionSheepType {
        [SerializeField]
        private int curFashion;
        public int CurFashion { 
            get { return curFashion; }
            set { curFashion = value; }
        }

        public Dictionary<int, sheepFashionUnion> fashion;
        public sheepFashionSheepType() {
            fashion = new Dictionary<int, sheepFashionUnion>();
        }
    }
}
