/*
 * Answers whether a team's cooldown allows a button click and offers a hook to start that
 * cooldown; canClickButton returns true for any team, and startCD changes no state.
 */
using UnityEngine;

namespace Sky.Privirex
{
public class CdTime : MonoBehaviour {
    void Start () {
	
	}

    void Update()
    {

    }

    public bool canClickButton(string team)
    {
        if (team == "play_mine")//是否可以换皮肤cd
        {
            return true;
        } 
        else //是否可以冰冻的cd
        {
            return true;
        }
    }
    /// <summary>
    /// 开启cd
    /// </summary>
    /// <param name="team"></param>
    public void startCD(string team)
    {
        if (team == "play_mine")//是否可以换skin的cd
        {
        }
        else //是否可以冰冻的cd
        {
        }

    }
}

}
