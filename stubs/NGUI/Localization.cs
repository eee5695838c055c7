// Replacement for NGUI's Localization: Get(key) gives the key's text in the current `language`.
// The texts are read once from "Localization.csv" next to the program, if there is one: a header
// row "KEY,<language>,<language>,..." then one row per key (fields may be in double quotes, with
// "" for a quote; one line per row). A key, or a language, that the file lacks (or no file at
// all, as the game ships none) gives back the key itself. The language is kept in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class Localization
{
	// Kept in PlayerPrefs "Language", so the chosen language is back at the next start.
	public static string language
	{
		get { return PlayerPrefs.GetString("Language", "English"); }
		set { PlayerPrefs.SetString("Language", value); }
	}

	static string[] header;
	static Dictionary<string, string[]> rows;

	public static string Get(string key)
	{
		if (key == null) return null;
		Load();
		string[] row;
		if (header == null || !rows.TryGetValue(key, out row)) return key;
		int column = Array.IndexOf(header, language);
		if (column <= 0 || column >= row.Length || row[column].Length == 0) return key;
		return row[column];
	}

	static void Load()
	{
		if (rows != null) return;
		rows = new Dictionary<string, string[]>();
		string path = Path.Combine(AppContext.BaseDirectory, "Localization.csv");
		if (!File.Exists(path)) return;
		foreach (string line in File.ReadAllLines(path))
		{
			if (line.Length == 0) continue;
			string[] fields = SplitFields(line);
			if (header == null) header = fields;
			else rows[fields[0]] = fields;
		}
	}

	static string[] SplitFields(string line)
	{
		List<string> fields = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (quoted)
			{
				if (c != '"') field.Append(c);
				else if (i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
				else quoted = false;
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { fields.Add(field.ToString()); field.Clear(); }
			else field.Append(c);
		}
		fields.Add(field.ToString());
		return fields.ToArray();
	}
}
