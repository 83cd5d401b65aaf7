using UnityEngine;


namespace Sky.Privirex
{
    /// <summary>
    /// Only holds typeObjs assigned in the inspector; Start and Update do nothing.
    /// </summary>
    public class wordItem : MonoBehaviour
    {
        public GameObject[] typeObjs;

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
