/*
 * Shows the in-game prop slots from PropManager's hole list. Each props entry needs children "num"
 * (count label), "Img" (icon) and "cd" (cooldown control). Start fills every label with 99, runs a
 * full refresh and subscribes to EVENT_GETPROP, whose param is the slot index that just gained a
 * prop. Update repeats refresh(10) every frame, and refresh(10) only lowers a shown count. A click
 * sends a use request for the slot whose digit ends the clicked object's name.
 */
using UnityEngine;
using System.Collections;
using UniEventDispatcher;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class inGame_prop : MonoBehaviour
    {
        public GameObject[] props;
        List<PropHole> propHoles = new List<PropHole>();
        public static inGame_prop instance;

        /// <summary>
        /// Finds the scene's inGame_prop on first use and caches it; logs an error and returns null
        /// when none is active.
        /// </summary>
        public static inGame_prop GetInstance()
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(inGame_prop)) as inGame_prop;
                if (!instance)
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
            }
            return instance;
        }
        void Start()
        {
            for (int i = 0; i < props.Length; i++)
            {
                props[i].transform.FindChild("num").gameObject.GetComponent<UILabel>().text = 99 + "";
            }

            refresh(10);
            // The listener is removed in OnDestroy, so a destroyed bar stops getting refresh
            // calls.
            NotificationCenter.GetInstance().AddEventListener("EVENT_GETPROP", getProp);
        }
        void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener("EVENT_GETPROP", getProp);
        }
        void getProp(Notification notify)
        {
            refresh((int)notify.param);
        }
        void Update()
        {
            refresh(10);
        }
        public void propClick(string objName)
        {
            Debuger.Log("use prop ");

            // Only slot 0's cooldown is checked, so any slot can be used only when that one is
            // ready.
            if (props[0].transform.FindChild("cd").gameObject.GetComponent<CdlayerCtrl>().isCdOver())
            {
                // The last character of the name is the slot index, so names must end in a single
                // digit 0–9; e.g. "prop2" gives slot 2.
                objName = objName.Substring(objName.Length - 1, 1);
                propHoles = PropManager.Instance.myInGamePropHole;
                PropManager.Instance.sendUsePropReq(propHoles[int.Parse(objName)].propId, int.Parse(objName));

                for (int i = 0; i < props.Length; i++)
                {
                    // Plays the cooldown effect only on the clicked slot, and only while the hole
                    // list still shows a count above zero.
                    if (i == int.Parse(objName) && propHoles[i].propnum > 0)
                    {
                        props[i].transform.FindChild("cd").gameObject.GetComponent<CdlayerCtrl>().ShowEffect(true);
                        break;
                    }
                }
            }
        }
        //刷新道具显示
        public void refresh(int id)
        {
            propHoles = PropManager.Instance.myInGamePropHole;
            for (int i = 0; i < props.Length; i++)
            {
                UILabel numLabel = props[i].transform.FindChild("num").gameObject.GetComponent<UILabel>();
                UISprite numImg = props[i].transform.FindChild("Img").gameObject.GetComponent<UISprite>();
                UISprite propImg = props[i].transform.GetComponent<UISprite>();
                if (propHoles.Count > i)
                {
                    if (propHoles[i].propnum > 0)
                    {
                        numImg.spriteName = "prop_" + propHoles[i].propId;
                        if (i == id)
                        {
                            numLabel.enabled = true;
                            // A count of exactly 1 blanks the label right away; the delayed change
                            // below still writes "1" afterwards.
                            if (propHoles[i].propnum == 1)
                            {
                                numLabel.text = string.Empty;
                                numImg.enabled = true;
                            }
                            props[i].gameObject.GetComponent<UIPlayTween>().resetOnPlay = true;
                            props[i].gameObject.GetComponent<UIPlayTween>().Play(true);
                            StartCoroutine(change(numLabel, propHoles[i].propnum.ToString()));
                        }
                        if (id == 10)
                        {
                            string labelStr = numLabel.text;
                            if (!string.IsNullOrEmpty(labelStr))
                            {
                                // int.Parse needs a numeric label, which holds because labels
                                // start at "99" and are only ever set to counts or emptied.
                                if (int.Parse(labelStr) > propHoles[i].propnum)
                                    numLabel.text = propHoles[i].propnum.ToString();
                            }
                        }
                    }
                    else
                    {
                        numImg.spriteName = "equip_icon";
                        numLabel.enabled = false;
                        numImg.enabled = true;
                    }
                }
                else
                {
                    numImg.spriteName = "equip_icon";
                    numLabel.enabled = false;
                    numImg.enabled = true;
                }
            }
        }
        /// <summary>
        /// Coroutine that waits half a second, then writes the text; the per-frame refresh may
        /// lower the label in the meantime.
        /// </summary>
        public IEnumerator change(UILabel lab, string s)
        {
            yield return new WaitForSeconds(0.5f);
            lab.text = s;
        }
    }
}
