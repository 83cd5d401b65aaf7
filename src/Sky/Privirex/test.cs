/*
 * Shows the assigned text asset's contents in the label at start.
 */
using UnityEngine;


namespace Sky.Privirex
{
	public class test : MonoBehaviour
	{
        public TextAsset temp ;
		public UILabel label;

		void Start ()
		{
            label.text =  temp.text;
        }

		void Update ()
		{
		
		}
	}
}
