/*
 * Turns on or off the NGUI UIButton on the same GameObject, and does nothing if there is none.
 */
using UnityEngine;
using System.Net.Sockets;

namespace Sky.Privirex
{
public class ngui_button_Util : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}



    public void setSelfButtonDisActive()
    {
        UIButton tempButton = GetComponent<UIButton>();
        if (tempButton)
        {
            // Only the component is turned off, so the GameObject and its visuals stay active.
            tempButton.enabled = false;
        }

    }

    public void setSelfButtonActive()
    {
        UIButton tempButton = GetComponent<UIButton>();
        if (tempButton)
        {
            tempButton.enabled = true;
        }
    }


}
}
