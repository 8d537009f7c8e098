// Does the uScript host's part for nodes named on the command line.
// Usage: Example NodeClass[.Input] value... [+ NodeClass[.Input] value...]...
// Values: numbers, true/false, strings, enum names, vectors and colours as x,y,z[,w], arrays as a|b|c,
// "null"; a GameObject, Object or component socket takes a name, found or created; a LayerMask a number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Engine ticks run after the input call whether or not the node has a driven method, and each
    /// tick may also call that method once.
    /// </summary>
    const int MaxTicks = 120;

    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: Example NodeClass[.Input] value... [+ NodeClass[.Input] value...]...");
            return 2;
        }
        Assembly nodes = typeof(uScript_ForLoop).Assembly;
        // Arguments are grouped into calls at each "+": for example A 1 + B.Run 2 gives [A, 1] and
        // [B.Run, 2].
        List<List<string>> calls = new List<List<string>> { new List<string>() };
        foreach (string a in args)
        {
            if (a == "+") calls.Add(new List<string>());
            else calls[calls.Count - 1].Add(a);
        }
        // Empty groups, as from a leading or doubled "+", are skipped, and a missing node ends the
        // run before any later call.
        foreach (List<string> call in calls.Where(c => c.Count > 0))
        {
            // Text after the first dot names the input method; with no dot the input is In, and
            // further dotted parts are ignored.
            string[] name = call[0].Split('.');
            Type type = nodes.GetType(name[0]);
            if (type == null)
            {
                Console.WriteLine("no node " + name[0]);
                return 2;
            }
            RunNode(type, name.Length > 1 ? name[1] : "In", call.Skip(1).ToArray());
        }
        return 0;
    }

    static void RunNode(Type type, string inputName, string[] values)
    {
        object node = Activator.CreateInstance(type);
        foreach (EventInfo ev in type.GetEvents())
        {
            string evName = ev.Name;
            MethodInfo invoke = ev.EventHandlerType.GetMethod("Invoke");
            // Each event gets a delegate of its exact handler type that takes the handler's
            // parameters, ignores them and calls fired, so any event signature prints its name.
            var parameters = invoke.GetParameters().Select(p => System.Linq.Expressions.Expression.Parameter(p.ParameterType)).ToArray();
            Action fired = () => Console.WriteLine("fired " + evName);
            var body = System.Linq.Expressions.Expression.Invoke(System.Linq.Expressions.Expression.Constant(fired));
            ev.AddEventHandler(node, System.Linq.Expressions.Expression.Lambda(ev.EventHandlerType, body, parameters).Compile());
        }
        // One owner object named uScript is found or created by name and reused by later node
        // runs.
        GameObject owner = GameObject.Find("uScript") ?? new GameObject("uScript");
        ((uScriptLogic)node).SetParent(owner);
        // Methods declared on object are skipped; among overloads the first in GetMethods order
        // wins.
        MethodInfo input = type.GetMethods().FirstOrDefault(m => m.Name == inputName && m.DeclaringType != typeof(object));
        if (input == null)
        {
            Console.WriteLine("no input " + inputName + " on " + type.Name);
            return;
        }
        Console.WriteLine(type.Name + "." + inputName);
        ParameterInfo[] ps = input.GetParameters();
        object[] callArgs = new object[ps.Length];
        int next = 0;
        for (int i = 0; i < ps.Length; i++)
        {
            Type pt = ps[i].ParameterType;
            // Out parameters take no command-line value; Invoke writes their results back into
            // callArgs for Report.
            if (ps[i].IsOut) { callArgs[i] = null; continue; }
            // A ref parameter is parsed as its element type, and its final value is reported too.
            if (pt.IsByRef) pt = pt.GetElementType();
            // Non-out parameters consume values in order: In(int a, out bool b, string c) with
            // values 3 x gives a = 3, c = "x"; after that the declared default, a DefaultValue
            // attribute, or zero/null applies.
            if (next < values.Length) callArgs[i] = Parse(values[next++], pt);
            else if (ps[i].HasDefaultValue) callArgs[i] = ps[i].DefaultValue;
            else callArgs[i] = DefaultFor(ps[i], pt);
        }
        input.Invoke(node, callArgs);
        Report(node, ps, callArgs);
        // A Driven method is called each tick with all-null arguments and must return bool; after
        // it returns false it is no longer called, but the remaining ticks still run.
        MethodInfo driven = type.GetMethods().FirstOrDefault(m => m.GetCustomAttribute<DrivenAttribute>() != null);
        for (int tick = 0; tick < MaxTicks; tick++)
        {
            EngineLoop.Tick();
            if (driven == null) continue;
            ParameterInfo[] dps = driven.GetParameters();
            object[] dargs = new object[dps.Length];
            if (!(bool)driven.Invoke(node, dargs)) { driven = null; continue; }
            Console.WriteLine("tick " + Time.frameCount + ":");
            Report(node, dps, dargs);
        }
        type.GetMethod("OnDisable")?.Invoke(node, null);
    }

    static object DefaultFor(ParameterInfo p, Type t)
    {
        DefaultValueAttribute d = p.GetCustomAttribute<DefaultValueAttribute>();
        // The attribute value is converted with the invariant culture, so a stored 1 becomes 1.0f
        // for a float parameter.
        if (d != null && d.Value != null) return Convert.ChangeType(d.Value, t, CultureInfo.InvariantCulture);
        return t.IsValueType ? Activator.CreateInstance(t) : null;
    }

    static void Report(object node, ParameterInfo[] ps, object[] values)
    {
        for (int i = 0; i < ps.Length; i++)
        {
            // Only ref and out parameters are printed, as only they can change.
            if (ps[i].ParameterType.IsByRef) Console.WriteLine("  " + ps[i].Name + " = " + Show(values[i]));
        }
        foreach (PropertyInfo p in node.GetType().GetProperties())
        {
            if (p.PropertyType == typeof(bool) && p.GetIndexParameters().Length == 0 && (bool)p.GetValue(node)) Console.WriteLine("  fired " + p.Name);
        }
    }

    static string Show(object v)
    {
        if (v == null) return "null";
        // Strings are matched before IEnumerable so they print quoted instead of as a list of
        // characters.
        if (v is string s) return "\"" + s + "\"";
        if (v is float f) return f.ToString("R", CultureInfo.InvariantCulture);
        if (v is double d) return d.ToString("R", CultureInfo.InvariantCulture);
        if (v is System.Collections.IEnumerable e) return "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]";
        // Unity's equality reports a destroyed object as null, so it prints null instead of its
        // name.
        if (v is UnityEngine.Object o) return o == null ? "null" : o.name;
        if (v is LayerMask m) return m.value.ToString(CultureInfo.InvariantCulture);
        if (v is UnityEngine.SceneManagement.Scene sc) return sc.name ?? "";
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    static object Parse(string text, Type t)
    {
        CultureInfo inv = CultureInfo.InvariantCulture;
        // For value types null gives the zero value, so a Vector3 parameter gets (0, 0, 0).
        if (text == "null") return t.IsValueType ? Activator.CreateInstance(t) : null;
        if (t == typeof(string) || t == typeof(object)) return text;
        if (t.IsEnum) return Enum.Parse(t, text, true);
        if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(text, t, inv);
        // Empty text gives an empty array, not one empty item; items parse recursively, so
        // "1,2|3,4" gives two Vector2 values.
        if (t.IsArray) return ToArray(text.Length == 0 ? new string[0] : text.Split('|'), t.GetElementType());
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        {
            Type et = t.GetGenericArguments()[0];
            return Activator.CreateInstance(t, ToArray(text.Length == 0 ? new string[0] : text.Split('|'), et));
        }
        if (t == typeof(GameObject) || t == typeof(UnityEngine.Object)) return GameObject.Find(text) ?? new GameObject(text);
        if (t == typeof(LayerMask)) return (LayerMask)int.Parse(text, inv);
        if (typeof(Component).IsAssignableFrom(t))
        {
            GameObject go = GameObject.Find(text) ?? new GameObject(text);
            return go.GetComponent(t) ?? go.AddComponent(t);
        }
        // Vector, Quaternion and Color text is comma-separated floats with missing parts 0, except
        // Quaternion w and Color alpha default to 1: "1,0" as a Color gives (1, 0, 0, 1).
        float[] f = text.Split(',').Select(x => float.Parse(x, inv)).ToArray();
        float At(int i) { return i < f.Length ? f[i] : 0f; }
        if (t == typeof(Vector2)) return new Vector2(At(0), At(1));
        if (t == typeof(Vector3)) return new Vector3(At(0), At(1), At(2));
        if (t == typeof(Vector4)) return new Vector4(At(0), At(1), At(2), At(3));
        if (t == typeof(Quaternion)) return new Quaternion(At(0), At(1), At(2), f.Length > 3 ? f[3] : 1f);
        if (t == typeof(Color)) return new Color(At(0), At(1), At(2), f.Length > 3 ? f[3] : 1f);
        return Convert.ChangeType(text, t, inv);
    }

    static Array ToArray(string[] items, Type et)
    {
        Array a = Array.CreateInstance(et, items.Length);
        for (int i = 0; i < items.Length; i++) a.SetValue(Parse(items[i], et), i);
        return a;
    }
}
