/*
 * Convert or check the Lua value at index idx in state L.
 */
using System;

namespace XLua
{
    public delegate object ObjectCast(IntPtr L, int idx, object target);

    public delegate bool ObjectCheck(IntPtr L, int idx);
}
