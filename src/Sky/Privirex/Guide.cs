/*
 * Holds a static guide-level flag and a persisted int setting, "bGuideUIActive", that reads as 1
 * until something stores another value.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
public class Guide : MonoBehaviour {
	public static bool bGuideLevel = false;

	static Guide _Instance;
	public  Guide GetInstance()
	{
		 // Each call overwrites the shared static with whichever instance called it.
		 _Instance = this;
		return _Instance;
	}

    public static int getGuideUIActive()
    {
        return PlayerPrefsManager.getVal<int>("bGuideUIActive", 1);
    }

    public static void setGuideUIActive(int b)
    {
        PlayerPrefsManager.setVal<int>("bGuideUIActive", b);
    }
}
}
