/*
 * Shows the day background from 6:00 through 17:59 local hour and the night one otherwise,
 * deciding once in Awake.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class main_bg : MonoBehaviour
    {

        public GameObject day;
        public GameObject night;


        void Start()
        {
            
        }
        void Awake()
        {
            // The hour is read twice; an hour of 18 already selects night.
            if (GameUtil.getLocalHour() >= 6 && GameUtil.getLocalHour() < 18)
            {
                day.SetActive(true);
                night.SetActive(false);
            }
            else
            {
                day.SetActive(false);
                night.SetActive(true);
            }
        }

        void Update()
        {

        }
    }
}
