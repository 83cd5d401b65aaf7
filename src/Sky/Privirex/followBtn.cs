/*
 * Drives a follow button for one user. init stores the user id and the label, and the text and
 * enabled state are recomputed from FriendSys's follower list on each FollowRefresh notification.
 * The click handlers only send requests, so the button's look changes when that notification
 * reaches Refresh.
 */
using UnityEngine;
using UniEventDispatcher;

namespace Sky.Privirex
{
/// <summary>
/// 关注btn
/// </summary>
public class followBtn : MonoBehaviour
{
    private long userid;

    private UILabel follow;

    /// <summary>
    /// Must run before any FollowRefresh notification arrives, because setFollowBtn writes to
    /// follow.
    /// </summary>
    public void init(UILabel _follow, long _userid)
    {
        userid = _userid;
        follow = _follow;
        Refresh(null);
    }
    private void Refresh(Notification notific)
    {
        Debuger.Log("followBtn Refresh");
        setFollowBtn();
    }

    public void onClickfollow()
    {
        if (FriendSys.getInstance().follower.Contains(userid))
        {
            FriendSys.getInstance().sendCancelFollowReq(userid);
        }
        else
        {
            FriendSys.getInstance().sendFollowReq(userid);
        }
    }

    /// <summary>
    /// Unlike onClickfollow, this never unfollows; for a user who is already followed it pushes a
    /// localized floating message (key 121) instead.
    /// </summary>
    public void onClickfollowNoCancel()
    {
        if (FriendSys.getInstance().follower.Contains(userid))
        {
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(121), 0.0f, 1.0f, 50.0f, new Vector3(0, 0), new Vector3(2.0f, 2.0f, 2.0f), IView.Root);
        }
        else
        {
            FriendSys.getInstance().sendFollowReq(userid);
        }
    }
    public void setFollowBtn()
    {
        UIButton btn = this.gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            Debug.LogError("setFollowBtn " + (userid != NetworkGameData.Users.userId));
            // The button is disabled when userid is the current user's own id.
            btn.isEnabled = (userid != NetworkGameData.Users.userId);
        }
        // A user who is already in follower gets the text that goes with the cancel request in
        // onClickfollow.
        if (FriendSys.getInstance().follower.Contains(userid))
        {
           
            Debuger.Log("取消关注");
            follow.text = "取消关注";
        }
        else
        {
            Debuger.Log("关注");
            follow.text = "关注" ;
        }
    }
    void Start()
    {
        NotificationCenter.GetInstance().AddEventListener(UiMsgType.FollowRefresh.ToString(), new OnNotification(Refresh));
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnDestroy()
    {
        // Undoes the registration made in Start by passing an equivalent delegate for Refresh.
        NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.FollowRefresh.ToString(), new OnNotification(Refresh));
    }
}
}
