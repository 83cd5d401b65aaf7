/*
 * Clickable prop icon that holds a prop id and a chest level. Setting Id also sets the UIButton
 * normal sprite to the prop's icon. A click with id 8200 opens DetailInfoHandler with the id and
 * chest level; any other id opens the "propInfo" page.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class propInfoIcon : MonoBehaviour
    {
        [SerializeField]
        private int id;
        [SerializeField]
        private int chestLevel;
        public int ChestLevel { get { return chestLevel; } set { chestLevel = value; } } 
        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                // Requires a UIButton on the same GameObject; setting the serialized field
                // directly in the inspector skips this sprite update.
                GetComponent<UIButton>().normalSprite = SkyTools.getPropIcon(id);
            }
        }

        public void onClickIcon()
        {
            Debuger.Log("onClickIcon "+id);
            // Only id 8200 takes the chest detail path, passing ChestLevel along.
            if (id == 8200)
            {
                DetailInfoHandler lt = IView.InitInstance<DetailInfoHandler>(DetailInfoHandler.PrefabName, null);
                lt.ChestId = id;
                lt.ChestLevel = ChestLevel;
                lt.Show();
            }
            else
            {
                PropInfoPage ldlg = IView.InitInstance<PropInfoPage>("propInfo",null);
                ldlg.Id = id;
                ldlg.Show();
            }  
        }

        void Start()
        {

        }

        void Update()
        {

        }
    }
}
