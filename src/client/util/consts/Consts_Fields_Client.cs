/*
 * Integer constants compiled into the client: chat tags numbered 1 to 3, bind flags 2 and 1, and a
 * few other fixed values.
 */
namespace client.util.consts {
    public static class Consts_Fields_Client {
        public const int PROP_ACTIVE = 1004;
        public const int GameStartSequence = 2;
        public const int ChatTagFriend = 1;
        public const int ChatTagGame = 2;
        public const int ChatTagGroup = 3;
        public const int BindThirdTrue = 2;
        public const int BindThirdFalse = 1;
        public const int NetLoadingDepth = 100;
    }
}
