/*
 * Groups fashion entries in a list that starts empty.
 */
using System;
using System.Collections.Generic;

namespace Sky.Privirex {
    [Serializable]
    public class sheepFashionUnion {
        public List<sheepFashion> union;
        public sheepFashionUnion() {
            union = new List<sheepFashion>();
        }
    }
}
