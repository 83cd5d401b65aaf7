/*
 * Keeps a single persistent copy of Obj across scene loads. Awake and Start each instantiate Obj
 * at this transform, but only when no object carrying Obj's name exists. The clone is renamed to
 * match and marked DontDestroyOnLoad, so that name check stops a second copy.
 */
using UnityEngine;
using System;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class NewDontDestoryGameObj : MonoBehaviour
    {
        public GameObject Obj;
        private GameObject clone;
        private string name = "ctrl";

        private void NewClone(Action endCall = null)
        {
            name = Obj.name;
            if (GameObject.Find(name) == null)
            {
                Debug.LogError("new " + name);
                clone = Instantiate(Obj, transform.position,
                   transform.rotation) as GameObject;

                clone.name = name;
                DontDestroyOnLoad(clone);

                if (endCall != null)
                {
                    endCall();
                }

            }

        }

        void Awake()
        {
            NewClone();
        }

        void Start ()
        {
            NewClone();
        }
    }
}
