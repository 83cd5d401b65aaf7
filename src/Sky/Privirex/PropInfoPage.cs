/*
 * A page that shows one prop's icon, name and description. Assigning Id fills the three widgets,
 * and Show and Exit pair a retain with a release around the base view lifecycle; Exit also calls
 * Out after releasing.
 */
namespace Sky.Privirex
{
    public class PropInfoPage : IView
    {
        public const string PrefabName = "propInfo";

        private int id;

        public UISprite icon;
        public UILabel title;
        public UILabel desc;

        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                icon.spriteName = SkyTools.getPropIcon(id);
                // The name and description come from two separate lookups of the same id, read by
                // the keys prop_name and prop_desc. The icon, title and desc widgets must be wired
                // before Id is assigned.
                title.text = (string)PropHelper.Instance.GetPropInfoWithPropId(id)["prop_name"];
                desc.text = (string)PropHelper.Instance.GetPropInfoWithPropId(id)["prop_desc"];
            }
        }

        public override void Show()
        {
            NotDeletegateViewRetain();

            base.Show();
        }

        public override void Exit()
        {
            base.Exit();

            NotDeletegateViewRelease();
            Out();
        }
        public void onClickExit()
        {
            Exit();
        }
    }
}
