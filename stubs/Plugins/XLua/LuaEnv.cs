// Replacement for xLua's LuaEnv: one Lua 5.4 state (NLua) with xLua's `CS` and `xlua.hotfix` for scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace XLua
{
    /// <summary>
    /// Holds only a registry reference, which DoString uses as a chunk's environment; xLua's own
    /// LuaTable can also read and write fields, and this one cannot.
    /// </summary>
    public class LuaTable
    {
        internal readonly int luaReference;

        internal LuaTable(int reference)
        {
            luaReference = reference;
        }
    }

    /// <summary>
    /// Unlike xLua's LuaEnv, this one offers no Global table, custom loaders, Tick or Dispose, and
    /// scripts run only through DoString.
    /// </summary>
    public class LuaEnv
    {
        const string Prelude = @"
local find, hotfix, load, import = ...
local function space(path)
    return setmetatable({}, {__index = function(t, k)
        local name = path and path .. '.' .. k or k
        local assembly = find(name)
        local v
        if assembly then
            load(assembly)
            v = import(name)
        else
            v = space(name)
        end
        rawset(t, k, v)
        return v
    end})
end
CS = space(nil)
xlua = {hotfix = function(cls, method, fn)
    local err = hotfix(cls, method, fn)
    if err then error(err, 2) end
end}
return function(e)
    if type(e) == 'string' then return debug.traceback(e, 2) end
    return e
end";

        internal readonly NLua.Lua lua = new NLua.Lua();
        internal readonly KeraLua.Lua state;
        internal readonly int errorFuncRef;
        public readonly IntPtr rawL;
        public readonly ObjectTranslator translator;
        public readonly object luaEnvLock = new object();

        public LuaEnv()
        {
            state = lua.State;
            state.Encoding = Encoding.UTF8;
            rawL = state.Handle;
            translator = new ObjectTranslator(this);
            NLua.LuaFunction prelude = lua.LoadString(Prelude, "xlua");
            object[] errorFunc = prelude.Call(
                lua.RegisterFunction("xlua_find", this, typeof(LuaEnv).GetMethod("FindAssembly", BindingFlags.NonPublic | BindingFlags.Instance)),
                lua.RegisterFunction("xlua_hotfix", this, typeof(LuaEnv).GetMethod("Hotfix", BindingFlags.NonPublic | BindingFlags.Instance)),
                lua.GetFunction("luanet.load_assembly"),
                lua.GetFunction("luanet.import_type"));
            lua["xlua_find"] = null;
            lua["xlua_hotfix"] = null;
            lua.Push(errorFunc[0]);
            errorFuncRef = state.Ref(KeraLua.LuaRegistry.Index);
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                int oldTop = state.GetTop();
                int errFunc = LuaDLL.Lua.load_error_func(rawL, errorFuncRef);
                if (state.LoadString(chunk, chunkName) != KeraLua.LuaStatus.OK)
                    ThrowExceptionFromError(oldTop);
                if (env != null)
                {
                    LuaDLL.Lua.lua_getref(rawL, env.luaReference);
                    state.SetUpValue(-2, 1);
                }
                if (LuaDLL.Lua.lua_pcall(rawL, 0, -1, errFunc) != 0)
                    ThrowExceptionFromError(oldTop);
                // Results are read as plain objects through NLua, so a returned Lua table or
                // function arrives as NLua's LuaTable or LuaFunction, not as xLua's own types.
                object[] results = new object[state.GetTop() - errFunc];
                for (int i = 0; i < results.Length; i++)
                    results[i] = translator.GetObject(rawL, errFunc + 1 + i, typeof(object));
                state.SetTop(oldTop);
                return results;
            }
        }

        // Pops the error on top of the stack, restores the stack to oldTop and throws it.
        public void ThrowExceptionFromError(int oldTop)
        {
            object err = translator.GetObject(rawL, -1, typeof(object));
            state.SetTop(oldTop);
            Exception e = err as Exception;
            // The exception thrown is NLua's LuaException, not XLua.LuaException as in xLua, so a
            // handler that catches only the latter does not see these Lua errors.
            throw new NLua.Exceptions.LuaException(e == null ? Convert.ToString(err) : (e.InnerException ?? e).Message, e);
        }

        string FindAssembly(string typeName)
        {
            Assembly found = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetType(typeName) != null);
            return found == null ? null : found.FullName;
        }

        // xlua.hotfix(class, 'Method', fn | nil) or xlua.hotfix(class, {Method = fn, ...}): sets or clears the class's
        // static __HotfixN_Method fields (_c__HotfixN_ctor for '.ctor'); returns an error message or null.
        string Hotfix(object cls, object method, NLua.LuaFunction fn)
        {
            Type type = cls is NLua.ProxyType ? ((NLua.ProxyType)cls).UnderlyingSystemType : cls as Type;
            if (type == null)
                return "xlua.hotfix: the first argument must be a class, such as CS.Namespace.Class";
            if (method is NLua.LuaTable)
            {
                foreach (KeyValuePair<object, object> m in lua.GetTableDict((NLua.LuaTable)method))
                {
                    string err = Hotfix(type, m.Key, m.Value as NLua.LuaFunction);
                    if (err != null)
                        return err;
                }
                return null;
            }
            string name = method as string;
            if (name == null)
                return "xlua.hotfix: the method name must be a string";
            Regex pattern = new Regex(name == ".ctor" ? "^_c__Hotfix\\d+_ctor$" : "^__Hotfix\\d+_" + Regex.Escape(name) + "$");
            FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => pattern.IsMatch(f.Name)).ToArray();
            if (fields.Length == 0)
                return "xlua.hotfix: " + type + " has no hotfix field for '" + name + "'";
            foreach (FieldInfo field in fields)
            {
                Delegate fix = null;
                if (fn != null)
                {
                    lua.Push(fn);
                    fix = new DelegateBridge(state.Ref(KeraLua.LuaRegistry.Index), this).GetDelegateByType(field.FieldType);
                }
                Delegate old = (Delegate)field.GetValue(null);
                field.SetValue(null, fix);
                DelegateBridge oldBridge = old == null ? null : DelegateBridge.Of(old);
                if (oldBridge != null && oldBridge.luaEnv == this)
                    state.Unref(KeraLua.LuaRegistry.Index, oldBridge.luaReference);
            }
            return null;
        }
    }
}
