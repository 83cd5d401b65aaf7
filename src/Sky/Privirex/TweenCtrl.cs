// Replacement for the game's missing TweenCtrl: a tweened effect object that removes itself when its tween ends.
using UnityEngine;

namespace Sky.Privirex
{
    public class TweenCtrl : MonoBehaviour
    {
        public void OnfinishDestory(GameObject go)
        {
            Destroy(go);
        }
    }
}
