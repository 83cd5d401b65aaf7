/*
 * Keeps a particle system moving while the game is paused by stepping it manually by real elapsed
 * time whenever the time scale is zero.
 */
using UnityEngine;

/**
 * 特效在游戏暂停后时间也在继续播放
 */
public class ParticleIngnoreTime : MonoBehaviour
{
    ParticleSystem particle;
    float lasttime;
    float frame;
	void Awake () 
    {
        particle = this.transform.GetComponent<ParticleSystem>();
	}

    void Start()
    {
        lasttime = Time.realtimeSinceStartup;
    }

    void OnEnable()
    {
        lasttime = Time.realtimeSinceStartup;
        particle.Play();
    }

	void Update () 
    {
        // This is real seconds since the previous Update. lasttime advances every frame, paused or
        // not, so each paused step covers one frame only.
        frame = Time.realtimeSinceStartup - lasttime;
        lasttime = Time.realtimeSinceStartup;
        if (Time.timeScale == 0)
        particle.Simulate(frame, false, false);
	}

}
