using UnityEngine;

namespace Sky.Privirex
{
public class goSheepIcon : MonoBehaviour {

    public int SheepType = 0;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void setTypeIcon(int i,string playerID) {
        SheepType = i;
        // Sprite names follow sheepIcon_<lowercased player id>_<type>, for example
        // sheepIcon_abc_2; a null playerID throws.
        this.gameObject.GetComponent<UISprite>().spriteName = "sheepIcon_" + playerID.ToLower()+"_" + i;
    }
}

}
