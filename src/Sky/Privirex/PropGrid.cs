/*
 * Fills an NGUI grid with one icon per prop award. The first propInfoIcon child is used as a
 * template. Assigning Propawards captures that template and calls Init. Init destroys other active
 * icons, then reuses and clones the template to set each icon's prop id and count label. It hides
 * the template when there is nothing to show, and it always repositions the grid.
 */
using UnityEngine;

namespace Sky.Privirex
{
	public class PropGrid : MonoBehaviour {
		
		[SerializeField]
		private awards_Props propawards;
		public awards_Props Propawards
		{
			get { return propawards; }
			set
			{ 
				// Passing true includes inactive children, so a hidden template is still found. It
				// must be captured before Init runs.
				award = GetComponentInChildren<propInfoIcon>(true).gameObject;
				propawards = value;
				Init();
			}
		}

		private GameObject award;

		// Use this for initialization
		void Start () {
		
		}

		public void Init () {
			Debuger.LogError("award = " + award);
			Debuger.LogError("propawards = " + propawards.array.Count);
			// Only active icons are returned here. The template is kept by the reference
			// comparison below.
			var temp = GetComponentsInChildren<propInfoIcon>();
			for(int i=0; i<temp.Length; i++)
			{
				if(temp[i].gameObject == award)
				{
					Debuger.Log("temp[i] == award");
					continue;
				}
				NGUITools.Destroy(temp[i].gameObject);
			}
			if(award != null && propawards.array.Count > 0)
			{
				award.SetActive(true);
				// With three awards, for example, the template holds index 0 and two clones are
				// added under its parent for indexes 1 and 2.
				for(int i=0; i<propawards.array.Count; i++)
				{
					GameObject obj = award;
					if(i>0)
					{
						obj = NGUITools.AddChild(award.transform.parent.gameObject, award);
					}
					obj.GetComponent<propInfoIcon>().Id = propawards.array[i].propId;
					Debuger.LogError("tbl_mission_info_Item " + award.GetComponent<propInfoIcon>().Id);
					// The icon's first child must carry a UILabel, and the award count is written
					// there as text.
					obj.transform.GetChild(0).GetComponent<UILabel>().text = Propawards.array[i].count + string.Empty;
				}
			}else if(award != null)
			{
				award.SetActive(false);
			}
			GetComponent<UIGrid>().Reposition();
		}

		// Update is called once per frame
		void Update () {
		
		}
	}
}
