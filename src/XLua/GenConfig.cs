/*
 * XLua generation settings: type lists for Lua-to-C# and C#-to-Lua binding, a blacklist,
 * GC-optimized types with extra properties, reflection types, and flags for generation and hotfix
 * state.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public interface GenConfig
    {
        List<Type> LuaCallCSharp { get; }

        List<Type> CSharpCallLua { get; }

        List<List<string>> BlackList { get; }
    }

    public interface GCOptimizeConfig
    {
        List<Type> TypeList { get; }

        Dictionary<Type, List<string>> AdditionalProperties { get; }
    }

    public interface ReflectionConfig
    {
        List<Type> ReflectionUse { get; }
    }

    public enum GenFlag
    {
        No = 0,
        GCOptimize = 1
    }

    public enum HotfixFlag
    {
        Stateless = 0,
        Stateful = 1
    }
}
