using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// Marks a prop visual; its numeric kind comes from the GameObject name.
    /// </summary>
    public class PropItem : MonoBehaviour
    {
        public int Item;
        // Use this for initialization
        void Awake()
        {
            // The object name must be an integer such as 2000, 4000 or 9000, or int.Parse throws
            // on Awake.
            Item = int.Parse(gameObject.name);
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
