/*
 * A scene component whose Start and Update hooks have empty bodies.
 */
using UnityEngine;
using QFramework;

namespace Sky.Privirex
{
    public class ForceUpdate : MonoBehaviour {
        void Start()
        {
            
        }

    	void Update () {

    	}
    }
}
