// Replacement for xLua's marker attributes (its code generator reads them; at run time they only mark).
using System;

namespace XLua
{
    public class HotfixAttribute : Attribute
    {
    }

    public class LuaCallCSharpAttribute : Attribute
    {
    }

    public class HotfixDelegateAttribute : Attribute
    {
    }
}
