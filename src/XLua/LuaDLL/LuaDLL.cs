/*
 * Lua C-function signature over a lua_State pointer, returning the count of pushed results.
 */
namespace XLua.LuaDLL {
    public delegate int lua_CSFunction(System.IntPtr L);
}
