/*
 * Mission states; GETAWARD is 0, so a default value means that state.
 */
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public enum MissionState
    {
        GETAWARD =0,     //领奖
        UNFINISHED =1,     //未完成
        FINISHED =2      //已完成未领奖
    }
}
