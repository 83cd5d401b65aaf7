// Replacement for xLua's native API class XLua.LuaDLL.Lua: the calls the generated code makes, on KeraLua's Lua 5.4.
using System;
using KeraLua;

namespace XLua.LuaDLL
{
    public static class Lua
    {
        static KeraLua.Lua State(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L);
        }

        public static int load_error_func(IntPtr L, int reference)
        {
            KeraLua.Lua state = State(L);
            state.RawGetInteger(LuaRegistry.Index, reference);
            return state.GetTop();
        }

        public static void lua_getref(IntPtr L, int reference)
        {
            State(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            return (int)State(L).PCall(nArgs, nResults, errFunc);
        }

        public static void lua_settop(IntPtr L, int newTop)
        {
            State(L).SetTop(newTop);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            State(L).PushBoolean(value);
        }

        public static void lua_pushint64(IntPtr L, long value)
        {
            State(L).PushInteger(value);
        }

        public static void xlua_pushinteger(IntPtr L, int value)
        {
            State(L).PushInteger(value);
        }

        public static void xlua_pushuint(IntPtr L, uint value)
        {
            State(L).PushInteger(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            State(L).PushNumber(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            State(L).PushString(value);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return State(L).ToBoolean(index);
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            return (int)State(L).ToInteger(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return State(L).ToNumber(index);
        }

        public static string lua_tostring(IntPtr L, int index)
        {
            return State(L).ToString(index, false);
        }

        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            return State(L).ToBuffer(index, false);
        }
    }
}
