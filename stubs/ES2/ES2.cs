// Stand-in for Easy Save 2: ES2 saves, loads, checks and deletes tagged values in files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Saves values in files named by the identifier "&lt;file&gt;[?tag=&lt;tag&gt;]". A file holds any number of
/// tagged values (a value saved without a tag is the file's untagged value); saving one tag keeps the others.
/// A relative file name is under Application.dataPath/../SavesDir, the folder the game's cloud sync reads
/// (ConstData.localPath). File format (this stand-in's own): one "tag TAB JSON value" a line, UTF-8.
/// </summary>
public class ES2
{
    /// <summary>The folder for relative file names.</summary>
    static string DefaultFolder
    {
        get { return Path.GetFullPath(Path.Combine(Application.dataPath, "..", "SavesDir")); }
    }

    static void Parse(string identifier, out string path, out string tag)
    {
        string file = identifier;
        tag = string.Empty;
        int q = identifier.IndexOf('?');
        if (q >= 0)
        {
            file = identifier.Substring(0, q);
            foreach (var part in identifier.Substring(q + 1).Split('&'))
            {
                if (part.StartsWith("tag=", StringComparison.Ordinal)) tag = part.Substring(4);
            }
        }
        path = Path.IsPathRooted(file) ? file : Path.Combine(DefaultFolder, file);
    }

    static Dictionary<string, string> ReadFile(string path)
    {
        var tags = new Dictionary<string, string>();
        if (!File.Exists(path)) return tags;
        foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
        {
            int tab = line.IndexOf('\t');
            if (tab < 0) continue;
            tags[line.Substring(0, tab)] = line.Substring(tab + 1);
        }
        return tags;
    }

    static void WriteTag(string identifier, string json)
    {
        string path, tag;
        Parse(identifier, out path, out tag);
        var tags = ReadFile(path);
        tags[tag] = json;
        WriteFile(path, tags);
    }

    static void WriteFile(string path, Dictionary<string, string> tags)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        var sb = new StringBuilder();
        foreach (var kv in tags) sb.Append(kv.Key).Append('\t').Append(kv.Value).Append('\n');
        File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
    }

    static string ReadTag(string identifier)
    {
        string path, tag;
        Parse(identifier, out path, out tag);
        if (!File.Exists(path)) throw new FileNotFoundException("ES2: no save file for " + identifier, path);
        string json;
        if (!ReadFile(path).TryGetValue(tag, out json)) throw new KeyNotFoundException("ES2: no tag '" + tag + "' in " + path);
        return json;
    }

    public static void Save<T>(T param, string identifier)
    {
        WriteTag(identifier, JsonSerializer.Serialize(param));
    }

    public static void Save2DArray<T>(T[,] param, string identifier)
    {
        var rows = new T[param.GetLength(0)][];
        for (int i = 0; i < rows.Length; i++)
        {
            rows[i] = new T[param.GetLength(1)];
            for (int j = 0; j < rows[i].Length; j++) rows[i][j] = param[i, j];
        }
        WriteTag(identifier, JsonSerializer.Serialize(new Array2D<T> { Columns = param.GetLength(1), Rows = rows }));
    }

    public static T Load<T>(string identifier)
    {
        return JsonSerializer.Deserialize<T>(ReadTag(identifier));
    }

    public static List<T> LoadList<T>(string identifier)
    {
        return JsonSerializer.Deserialize<List<T>>(ReadTag(identifier));
    }

    public static Dictionary<TKey, TValue> LoadDictionary<TKey, TValue>(string identifier)
    {
        return JsonSerializer.Deserialize<Dictionary<TKey, TValue>>(ReadTag(identifier));
    }

    public static T[,] Load2DArray<T>(string identifier)
    {
        var a = JsonSerializer.Deserialize<Array2D<T>>(ReadTag(identifier));
        var result = new T[a.Rows.Length, a.Columns];
        for (int i = 0; i < a.Rows.Length; i++)
            for (int j = 0; j < a.Columns; j++) result[i, j] = a.Rows[i][j];
        return result;
    }

    /// <summary>"file": the file exists; "file?tag=t": the file holds tag t.</summary>
    public static bool Exists(string identifier)
    {
        string path, tag;
        Parse(identifier, out path, out tag);
        if (!File.Exists(path)) return false;
        return identifier.IndexOf('?') < 0 || ReadFile(path).ContainsKey(tag);
    }

    /// <summary>"file": deletes the file; "file?tag=t": removes tag t from it.</summary>
    public static void Delete(string identifier)
    {
        string path, tag;
        Parse(identifier, out path, out tag);
        if (!File.Exists(path)) return;
        if (identifier.IndexOf('?') < 0)
        {
            File.Delete(path);
            return;
        }
        var tags = ReadFile(path);
        if (tags.Remove(tag)) WriteFile(path, tags);
    }

    class Array2D<T>
    {
        public int Columns { get; set; }
        public T[][] Rows { get; set; }
    }
}
