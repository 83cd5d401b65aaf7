using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// The effect list is only declared here; this class does nothing with it.
    /// </summary>
    public class EffectMgr : MonoBehaviour
    {
        /// <summary>
        /// 用于自动播放完销毁的Effect集合
        /// </summary>
        public List<GameObject> effect;

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

    }
}
