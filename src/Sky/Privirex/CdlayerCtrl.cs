/*
 * Shows a cooldown as the fill of a UISprite on the same object, and lets other code lock it for
 * extra time. CdStart empties the fill and starts the count. Update first spends any lock time,
 * which pauses the normal count, then lowers CDTime and fills the sprite back toward full. When
 * CDTime reaches zero, the next frame resets it, plays a sound and starts a repeating head effect;
 * isCdOver is true only when neither count is running.
 */
using UnityEngine;

namespace Sky.Privirex
{
public class CdlayerCtrl : MonoBehaviour {

    float startTime;
    UISprite _sprite;
    bool isCD = false;
    public bool canCrazy = false;
    public float readonlyCdtime = 3f;
    public float CDTime;
    public float LockCDTime;

    public GameObject bgP;

    public bool isCdMask;

    long mtagUserId;
    bool bEffect = false;//只有cd完了播放一次
    // Use this for initialization
    void Start()
    {
        CDTime = readonlyCdtime;
        LockCDTime = 0;
        _sprite = this.gameObject.GetComponent<UISprite>();
        _sprite.fillAmount = isCdMask?0:1;
    }

    // Update is called once per frame
    void Update()
    {

        int speedMultiple = 1;
        if (gameManager.GetInstance() != null && canCrazy)
        {
            // Outside Normal mode a layer with canCrazy set counts twice as fast, so a 3 second
            // cooldown ends in 1.5 seconds.
            speedMultiple = (gameManager.GetInstance().Mode_fsm.State == GameMode.Normal)? 1 : 2;
        }
        if (LockCDTime > 0) {
            LockCDTime = Mathf.Max(0, LockCDTime - Time.deltaTime);
            if (LockCDTime == 0) {
                UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_ADD_ENEMY_CD, mtagUserId);
            }
            return;
        }


        if (isCD)
        {
            if (CDTime > 0)
            {
                bEffect = false;
                CDTime = Mathf.Max(0, CDTime - Time.deltaTime * speedMultiple);
                // With readonlyCdtime 3 and CDTime 1.5 the fill is 1 - 0.5 = 0.5.
                _sprite.fillAmount = 1 - CDTime / readonlyCdtime;
            }
            else {
                bEffect = true;
                ShowEffect();
                _sprite.fillAmount = isCdMask ? 0 : 1;
                isCD = false;
                CDTime = readonlyCdtime;
                
                SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.level_sheepRound_End);
            }


        }


    }

    public void ShowEffect()
    {
        if (isCdMask) return;
        if (!bEffect || bgP == null) return;
        TweenTools.PlayHeadEffect(bgP, gameObject);
        // Repeats every 0.7 seconds until bEffect is cleared, which happens once a new cooldown
        // starts counting down.
        Invoke("ShowEffect", 0.7f);

    }
    public void ShowEffect(bool isforce)
    {
        if (isCdMask) {
            if(isforce)gameObject.transform.parent.GetComponent<TweenScale> ().PlayForward();
            return;
        }
        if (!bEffect || bgP == null) return;
        TweenTools.PlayHeadEffect(bgP, gameObject);
        Invoke("ShowEffect", 1f);

    }


    public void addLockCd(float time,long tagUserId) {
        // Lock time adds up across calls; only the latest user id is kept for the animation played
        // when the lock ends.
        LockCDTime += time;
        mtagUserId = tagUserId;
    }
    /// <summary>
    /// cd的开始
    /// </summary>
    public void CdStart()
    {
        startTime = Time.time;
        _sprite.fillAmount = 0;
        isCD = true;
    }


    public bool isCdOver() {
        return !isCD && LockCDTime <= 0;
    }
}

}
