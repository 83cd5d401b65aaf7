
/*
 * Shows the season rules as a lazily created singleton view. On every Show it fills each label in
 * item with localized text from consecutive keys, starting at 30, before the base view is shown.
 */
namespace Sky.Privirex
{
    public class SeasonRuleHandler : IView
    {
        public UILabel[] item ;
        private static SeasonRuleHandler instance;

        public static readonly string PrefabName = "SeasonRule";
        public static SeasonRuleHandler Instance
        {
            get
            {

                if (instance == null)
                {
                    instance = IView.InitInstance<SeasonRuleHandler>(PrefabName);
                }
                return instance;
            }
        }

        public override void Enter()
        {
            base.Enter();
            Show();
        }

        public override void Exit()
        {
            base.Exit();
            Out();
        }

        public override void Show()
        {

            for (int i = 0; i < item.Length; i++)
            {
                // Label i uses key 30+i, so the third label reads key 32.
                item[i].text = localization.getValue(30 + i);
            }
            base.Show();
        }

        /// <summary>
        /// Adds nothing beyond the base behaviour.
        /// </summary>
        public override void Out()
        {
            base.Out();
        }

        public void onClickBtn_Exit()
        {
            BackView(); 
        }
    }
}
