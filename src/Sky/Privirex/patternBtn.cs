// Replacement for the game's missing patternBtn: marks a mode-choose pattern button that the view hides on exit.
using UnityEngine;

namespace Sky.Privirex
{
    public class patternBtn : MonoBehaviour
    {
    }
}
