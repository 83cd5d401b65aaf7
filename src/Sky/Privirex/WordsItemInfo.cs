// Replacement for the game's missing WordsItemInfo: one chat message in ChatHandler's history.
namespace Sky.Privirex
{
    public class WordsItemInfo
    {
        /// <summary>
        /// The friend the conversation is with, for sent and received messages alike (as text,
        /// the form the red-dot bubble stores).
        /// </summary>
        public string userId;
        public string Text;
        /// <summary>
        /// True when the local player sent it.
        /// </summary>
        public bool Beme;
        public bool IsRead;
        /// <summary>
        /// Milliseconds since 1970 (UTC); strictly increasing across the history.
        /// </summary>
        public long Time;
    }
}
