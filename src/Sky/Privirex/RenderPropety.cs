using UnityEngine;
namespace Sky.Privirex{
	/// <summary>
	/// 渲染顺序
	/// </summary>
	[ExecuteInEditMode]
	public class RenderPropety : MonoBehaviour {

		public int renderQuene = 0;

		private Material mat;
		// Use this for initialization
		void Start () {
			UpdateMatPropety ();
		}

		void CacheMaterial()
		{
			var r = transform.GetComponent<Renderer>();
			if (r != null)
			{
				// sharedMaterial is used, so the queue change applies to every renderer sharing
				// this material.
				mat = r.sharedMaterial;
			}
			else 
			{
				mat = transform.GetComponent<UIWidget>().material;
			}
		}
		// Update is called once per frame
		void Update () {
			
		}

		void UpdateMatPropety(){
			if (mat == null) {
				CacheMaterial();
			}
			// The queue is applied only at Start, so later edits to renderQuene do nothing until
			// the next Start.
			mat.renderQueue = renderQuene;
		}
	}
}
