// The game's base of networked match objects (absent from src): sheep and PropObject carry the server's object id.
using UnityEngine;

namespace Sky.Privirex
{
    public class NetWorkObject : MonoBehaviour
    {
        public int Id { get; set; }
    }
}
