using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
public class unEnableAfterAwake : MonoBehaviour {




	// Use this for initialization

    private void Awake()
    {
        gameObject.SetActive(false);

    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
}
