/*
 * Signature for an animation request with a user id, forward flag and Action.
 */
using System;

namespace Sky.Privirex
{
    public delegate void DEL_Play_Ani(long tagUserId, bool forward, System.Action callFun);
}
