/*
 * Spawns a floating text label under a parent from a pooled prefab, tweens it upward and destroys
 * the spawned object when the tween finishes. The shorter Show overloads fill in the missing
 * arguments and fall through to the full overload, ending with the static defaults below.
 */
using UnityEngine;


namespace Sky.Privirex
{
    public class FlyLblCtrl : MonoBehaviour
    {
        /// <summary>
        /// These are the defaults used by the two-argument Show: no delay, a one-second tween and
        /// an 80-unit rise.
        /// </summary>
        private static float delay = 0;
        public static void Show(string txt, float delay, float duration, float distance, Vector3 localpostion, Vector3 localscale, Color color, GameObject parent)
        {
            if (parent == null) return;

            // AddChild instantiates the pooled seed under parent. The label found inside it is
            // what moves, while its parent object is what gets destroyed when the tween ends.
            GameObject go = NGUITools.AddChild(parent, MemoryPool.GetObjSeed(PrefabName));
            UILabel lbl = go.GetComponentInChildren<UILabel>();
            lbl.transform.localPosition = localpostion;
            lbl.transform.localScale = localscale;
            lbl.text = txt;

            Fly(lbl.gameObject, delay, duration, distance);
        }

        private static float duration = 1;
        private static float distance = 80;
        public static void Show(string txt, float delay, float duration, float distance, Vector3 localpostion, Vector3 localscale, GameObject parent)
        {
            Show(txt, delay, duration, distance, localpostion, localscale, Color.white, parent);
        }
        public static void Show(string txt, float delay, float duration, float distance, Vector3 localpostion, GameObject parent)
        {
            Show(txt, delay, duration, distance, localpostion, Vector3.one, Color.white, parent);
        }
        public static void Show(string txt, GameObject parent)
        {
            // Starts the label at its local origin at unit scale.
            Show(txt, delay, duration, distance, Vector3.zero, Vector3.one, parent);
        }
        private static string PrefabName = "FlyLbl";
        private static void Fly(GameObject obj, float delay, float duration, float distance)
        {
            Vector3 pos = obj.transform.localPosition;
            // The target is the current local position raised by distance. For example, y 0 with
            // the default 80 ends at y 80.
            pos.y = pos.y + distance;
            UIPlayTween tween = obj.AddComponent<UIPlayTween>();
            tween.tweenTarget = obj;

            TweenPosition action = obj.AddComponent<TweenPosition>();
            action.from = obj.transform.localPosition;
            action.to = pos;
            // The target z is forced to 0 while the start keeps the label's current z.
            action.to.z = 0;
            action.delay = delay;
            action.duration = duration;

            tween.onFinished.Add(new EventDelegate(() => 
            {
                // Destroys the label's parent rather than the label. When the label is a direct
                // child of the spawned instance, that parent is the whole instance.
                GameObject.Destroy(obj.transform.parent.gameObject);
            }));
            // Plays the TweenPosition on tweenTarget forwards, and onFinished fires when it
            // completes.
            tween.Play(true);
        }

    }
}
