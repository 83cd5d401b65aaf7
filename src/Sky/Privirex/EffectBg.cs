using UnityEngine;

namespace Sky.Privirex
{
public class EffectBg : MonoBehaviour {
    public GameObject EffectBg_Round;

	// Use this for initialization
	void Start () {
        // Starts a loop: ShowRound reschedules itself every 0.5 s and never stops while this
        // object lives.
        ShowRound();
	
	}

    void ShowRound()
    {
        GameObject go = GameObject.Instantiate(EffectBg_Round);
        // Each copy is parented to this object's parent, so copies accumulate unless their prefab
        // removes itself.
        go.transform.parent = transform.parent;
        go.transform.localPosition = Vector3.zero;
        Invoke("ShowRound", 5 * 0.1f);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
}
