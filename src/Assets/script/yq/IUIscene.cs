/*
 * UI scene contract: init, enter, exit, build from notify, go back.
 */
namespace Assets.script.yq
{
    interface IUIscene
    {
        void Init();
        void Enter();
        void Exit();
        void InitScene(com.melretra.yangyang.protobuf.NotifyProtocol notify);
        void backScene();
    }
}
