/*
 * Buffers floating-text requests in a static queue that holds at most three entries, and plays
 * them one at a time through FlyLblCtrl.Show, spaced intervalTime seconds apart. Start launches a
 * coroutine that checks the queue forever, so text pushed at any later time is still shown. PopAll
 * discards whatever is still waiting. Because the queue is static, every instance shares it.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;


namespace Sky.Privirex
{
    public class FlyLblStack : Singleton2Mono<FlyLblStack>
    {
        //配置属性
        public float intervalTime = .7f;

        //飘字数据 未完成 队列
        private static Queue<FlyLblInfo> flyLblStack = new Queue<FlyLblInfo>();

        void Awake()
        {
            // Registering in Awake makes the singleton reachable before any Start runs.
            SetInstance( this );
        }

        public void StackPush(string txt, float delay, float duration, float distance,
            Vector3 localpostion, Vector3 localscale, GameObject parent)
        {
            FlyLblInfo flyLble = new FlyLblInfo(txt,delay,duration,distance,
             localpostion,localscale,parent);
            // When the queue is full, the oldest entry is dropped first; pushing A, B, C and then
            // D leaves B, C, D.
            if(flyLblStack.Count==3)
            {
                flyLblStack.Dequeue();
            }
            flyLblStack.Enqueue(flyLble);
        }

        public void StartShow()
        {
            // Each call starts another loop on the same queue, so extra calls beyond the one in
            // Start would drain it faster than intervalTime.
            StartCoroutine(Func());
        }
        public struct FlyLblInfo
        {
            public string txt;
            public float delay;
            public float duration;
            public float distance;
            public Vector3 localpostion;
            public Vector3 localscale;
            public GameObject parent;

            public FlyLblInfo(string txt, float delay, float duration, float distance, 
                Vector3 localpostion, Vector3 localscale, GameObject parent)
            {
                this.txt = txt;
                this.delay = delay;
                this.duration = duration;
                this.distance = distance;
                this.localpostion = localpostion;
                this.localscale = localscale;
                this.parent = parent;
            }

        }

        /// <summary>
        /// 直接清空未完成 队列
        /// </summary>
        public static void PopAll()
        {
            while (flyLblStack.Count>0)
            {
                flyLblStack.Dequeue();
            }
        }
        IEnumerator Func()
        {
            //持续检查队列 有数据时依次出栈飘字
            while (true)
            {
                while (flyLblStack.Count>0)
                {
                    PopStack();
                    // With the default 0.7 seconds, three queued texts appear at about 0, 0.7 and
                    // 1.4 seconds.
                    yield return new WaitForSeconds(intervalTime);
                }
                // Yields one frame while the queue is empty so the endless loop does not block the
                // frame.
                yield return 0;
            }
        }

        // Use this for initialization
        void Start()
        {
            StartShow();
        }

        // Update is called once per frame
        void Update()
        {

        }
        void PopStack()
        {
            //出栈方法
            FlyLblInfo flyLblData = flyLblStack.Dequeue();
            //调用飘字方法
            FlyLblCtrl.Show(flyLblData.txt, flyLblData.delay, flyLblData.duration, 
                flyLblData.distance, flyLblData.localpostion, flyLblData.localscale, flyLblData.parent);
        }

    }

}
