// Replacement for the game's missing ModeButton: one game mode on the mode-choose screen; a tap picks the mode.
using UnityEngine;

namespace Sky.Privirex
{
    public class ModeButton : MonoBehaviour
    {
        public new UILabel name;
        public int patternID;
        public GameObject Lock;

        /// <summary>
        /// A locked mode does nothing; otherwise the mode guide opens first while it is switched on.
        /// </summary>
        void OnClick()
        {
            if (Lock.activeSelf)
                return;
            ModelChooseCtrl.Instance.setCurrentMode(patternID);
            if (Guide.getGuideUIActive() == 1)
                ViewManager.JumpTo(ModelGudieHandler.PrefabName, ViewType.levitate);
            else
                ModelChooseCtrl.Instance.goRoom(patternID);
        }
    }
}
