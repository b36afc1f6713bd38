// Stand-in for the Unity engine: JsonUtility (Unity's field rules: public or [SerializeField] fields, [Serializable] nested types, arrays and List<T>).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            using (var ms = new MemoryStream())
            {
                using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = prettyPrint, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                    WriteObject(w, obj, 0);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            object o = New(type);
            FromJsonOverwrite(json, o);
            return o;
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json) || objectToOverwrite == null) return;
            // Malformed text throws System.Text.Json's JsonException here, where Unity throws an
            // ArgumentException; and a root that is not a JSON object leaves the target unchanged
            // here, where Unity throws an ArgumentException saying the JSON must represent an
            // object type.
            using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                ReadInto(doc.RootElement, objectToOverwrite, 0);
        }

        static object New(Type t)
        {
            if (t.IsValueType) return Activator.CreateInstance(t);
            try { return Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
        }

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            var chain = new List<Type>();
            for (Type k = t; k != null && k != typeof(object) && k != typeof(Object) && k != typeof(ValueType); k = k.BaseType) chain.Insert(0, k);
            foreach (var k in chain)
                foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (Serializable(f.FieldType, 0)) yield return f;
                }
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        static Type ElementType(Type t) => t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];

        static bool Serializable(Type t, int depth)
        {
            if (depth > 7) return false;
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && !IsList(t.GetElementType()) && Serializable(t.GetElementType(), depth + 1);
            if (IsList(t)) return !t.GetGenericArguments()[0].IsArray && !IsList(t.GetGenericArguments()[0]) && Serializable(t.GetGenericArguments()[0], depth + 1);
            if (t.IsGenericType || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.Assembly == typeof(Object).Assembly) return t.IsValueType;
            return t.IsSerializable && !(t.Namespace ?? "").StartsWith("System");
        }

        static void WriteObject(Utf8JsonWriter w, object o, int depth)
        {
            w.WriteStartObject();
            // Objects nested deeper than this limit are written as empty objects; Unity's
            // serializer nests to a depth of 10 and logs a warning beyond it.
            if (o != null && depth <= 7)
                foreach (var f in Fields(o.GetType()))
                {
                    w.WritePropertyName(f.Name);
                    WriteValue(w, f.GetValue(o), f.FieldType, depth + 1);
                }
            w.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter w, object v, Type t, int depth)
        {
            if (t == typeof(string)) { w.WriteStringValue((string)v ?? ""); return; }
            if (t.IsEnum) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (t == typeof(bool)) { w.WriteBooleanValue((bool)v); return; }
            if (t == typeof(float)) { WriteFloat(w, (float)v); return; }
            if (t == typeof(double)) { w.WriteNumberValue((double)v); return; }
            if (t == typeof(char)) { w.WriteNumberValue((char)v); return; }
            if (t == typeof(ulong)) { w.WriteNumberValue((ulong)v); return; }
            if (t.IsPrimitive) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (typeof(Object).IsAssignableFrom(t))
            {
                w.WriteStartObject();
                w.WriteNumber("instanceID", v is Object uo && uo != null ? uo.GetInstanceID() : 0);
                w.WriteEndObject();
                return;
            }
            if (t.IsArray || IsList(t))
            {
                w.WriteStartArray();
                if (v != null) foreach (var e in (IEnumerable)v) WriteValue(w, e, ElementType(t), depth + 1);
                w.WriteEndArray();
                return;
            }
            WriteObject(w, v ?? New(t), depth);
        }

        static void WriteFloat(Utf8JsonWriter w, float f)
        {
            if (float.IsNaN(f) || float.IsInfinity(f)) { w.WriteNumberValue(0); return; }
            w.WriteRawValue(f.ToString("R", CultureInfo.InvariantCulture));
        }

        static void ReadInto(JsonElement e, object target, int depth)
        {
            if (e.ValueKind != JsonValueKind.Object || depth > 7) return;
            foreach (var f in Fields(target.GetType()))
            {
                if (!e.TryGetProperty(f.Name, out var v)) continue;
                object cur = f.GetValue(target);
                object val = ReadValue(v, f.FieldType, cur, depth + 1, out bool ok);
                if (ok) f.SetValue(target, val);
            }
        }

        static object ReadValue(JsonElement v, Type t, object current, int depth, out bool ok)
        {
            ok = true;
            try
            {
                if (t == typeof(string)) { if (v.ValueKind == JsonValueKind.String) return v.GetString(); ok = false; return null; }
                if (t == typeof(bool)) { if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) return v.GetBoolean(); if (v.ValueKind == JsonValueKind.Number) return v.GetDouble() != 0; ok = false; return null; }
                if (t.IsEnum) { if (v.ValueKind == JsonValueKind.Number) return Enum.ToObject(t, v.GetInt64()); ok = false; return null; }
                if (t.IsPrimitive)
                {
                    if (v.ValueKind != JsonValueKind.Number) { ok = false; return null; }
                    if (t == typeof(float)) return (float)v.GetDouble();
                    if (t == typeof(double)) return v.GetDouble();
                    if (t == typeof(ulong)) return v.GetUInt64();
                    if (t == typeof(char)) return (char)v.GetInt32();
                    return Convert.ChangeType(v.TryGetInt64(out var l) ? l : (long)v.GetDouble(), t, CultureInfo.InvariantCulture);
                }
                if (typeof(Object).IsAssignableFrom(t)) { ok = false; return null; }
                if (t.IsArray || IsList(t))
                {
                    if (v.ValueKind != JsonValueKind.Array) { ok = false; return null; }
                    var et = ElementType(t);
                    var items = new List<object>();
                    foreach (var item in v.EnumerateArray()) items.Add(ReadValue(item, et, null, depth + 1, out _) ?? (et.IsValueType ? Activator.CreateInstance(et) : null));
                    if (t.IsArray)
                    {
                        var arr = Array.CreateInstance(et, items.Count);
                        for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                        return arr;
                    }
                    var list = (IList)Activator.CreateInstance(t);
                    foreach (var i in items) list.Add(i);
                    return list;
                }
                if (v.ValueKind != JsonValueKind.Object) { ok = false; return null; }
                object o = current ?? New(t);
                ReadInto(v, o, depth);
                return o;
            }
            catch (Exception) { ok = false; return null; }
        }
    }
}
