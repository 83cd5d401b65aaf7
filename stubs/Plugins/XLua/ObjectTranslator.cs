// Replacement for xLua's ObjectTranslator: moves C# values to and from the Lua stack through NLua's object bridge.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace XLua
{
    public class ObjectTranslator
    {
        readonly LuaEnv luaEnv;

        internal ObjectTranslator(LuaEnv env)
        {
            luaEnv = env;
        }

        public void PushAny(IntPtr L, object o)
        {
            luaEnv.lua.Push(o);
        }

        public void Push<T>(IntPtr L, T o)
        {
            PushAny(L, o);
        }

        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v)
        {
            PushAny(L, v);
        }

        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 v)
        {
            PushAny(L, v);
        }

        public void PushUnityEngineColor(IntPtr L, UnityEngine.Color c)
        {
            PushAny(L, c);
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            KeraLua.Lua state = KeraLua.Lua.FromIntPtr(L);
            if (state.Type(index) == KeraLua.LuaType.Function && typeof(Delegate).IsAssignableFrom(type))
            {
                state.PushCopy(index);
                // Each call takes a fresh registry reference and a new bridge for the function,
                // whereas xLua reuses the bridge it already made for the same Lua function.
                return new DelegateBridge(state.Ref(KeraLua.LuaRegistry.Index), luaEnv).GetDelegateByType(type);
            }
            state.PushCopy(index);
            return ToType(luaEnv.lua.Pop(), type);
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return (T)GetObject(L, index, typeof(T));
        }

        // Lua numbers, strings and booleans become the requested primitive or enum; tables become arrays, lists, dictionaries or objects field by field.
        object ToType(object o, Type type)
        {
            if (o == null || type.IsInstanceOfType(o))
                return o;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsEnum)
                return o is string ? Enum.Parse(t, (string)o) : Enum.ToObject(t, Convert.ToInt64(o));
            if (o is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
                return Convert.ChangeType(o, t, CultureInfo.InvariantCulture);
            NLua.LuaTable table = o as NLua.LuaTable;
            if (table == null)
                throw new InvalidCastException(o.GetType() + " can't become " + type);
            Dictionary<object, object> entries = luaEnv.lua.GetTableDict(table);
            if (t.IsArray)
            {
                List<object> items = Sequence(entries);
                Array array = Array.CreateInstance(t.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++)
                    array.SetValue(ToType(items[i], t.GetElementType()), i);
                return array;
            }
            object result = Activator.CreateInstance(t);
            if (result is IDictionary)
            {
                Type[] kv = t.GetGenericArguments();
                foreach (KeyValuePair<object, object> e in entries)
                    ((IDictionary)result)[ToType(e.Key, kv[0])] = ToType(e.Value, kv[1]);
            }
            else if (result is IList)
            {
                foreach (object item in Sequence(entries))
                    ((IList)result).Add(ToType(item, t.GetGenericArguments()[0]));
            }
            else
            {
                foreach (KeyValuePair<object, object> e in entries)
                {
                    FieldInfo field = e.Key is string ? t.GetField((string)e.Key) : null;
                    if (field != null)
                        field.SetValue(result, ToType(e.Value, field.FieldType));
                }
            }
            return result;
        }

        static List<object> Sequence(Dictionary<object, object> entries)
        {
            List<object> items = new List<object>();
            object item;
            while (entries.TryGetValue((long)items.Count + 1, out item))
                items.Add(item);
            return items;
        }
    }
}
