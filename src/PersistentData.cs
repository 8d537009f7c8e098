/*
 * Keeps bool, int, float, string and long values in five typed tables, split by concrete data
 * type, then collection, then key, all owned by one singleton component. Callers reach a table
 * through the typed Get, Set, Remove and key-listing wrappers. Get hands out the stored element
 * itself, so a caller can keep it, read later changes, and see Removed once its entry goes. Any
 * change to a Persistent element raises the shared dirty flag, which Save checks and clears. Load
 * replaces the Persistent entries from the JSON file and clears the flag too; Session entries
 * never reach the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

/// <summary>
/// The store of keyed values (bool, int, float, string, long time stamps), by collection and key, for each data type.
/// Persistent data is loaded from and saved to one file under Application.persistentDataPath; Session data lives in
/// memory only.
/// </summary>
public class PersistentData : SingletonMonoBehavior<PersistentData>
{
	/// <summary>
	/// All shares the value 2 with Count, so it is not a concrete type: Concrete expands it to
	/// Persistent and Session, and Table.Get rejects it like any other out-of-range value.
	/// </summary>
	public enum DataType { Persistent = 0, Session = 1, Count = 2, All = 2 }

	/// <summary>A stored value: the same object while its entry is stored, Removed for good once the entry leaves.</summary>
	public class DataBase<T>
	{
		// Set on Persistent elements only, whose changes leave the saved file behind.
		internal PersistentData store;

		public T DataValue { get; private set; }
		public bool Removed { get; private set; }

		/// <summary>
		/// Once Removed, the call is ignored, so a cached element that has left the store keeps its
		/// last value and cannot make the store dirty again.
		/// </summary>
		public void SetValue(string key, string collection, DataType type, T value)
		{
			if (Removed) return;
			DataValue = value;
			if (store != null) store.dirty = true;
		}

		/// <summary>
		/// Table calls this after taking the element out of its dictionary, so a later Set for the
		/// same key creates a new element and this one stays Removed.
		/// </summary>
		internal void Drop()
		{
			Removed = true;
			if (store != null) store.dirty = true;
		}
	}

	abstract class Table
	{
		internal abstract void Clear(string collection, DataType type);
	}

	/// <summary>The entries of one value kind: per concrete type, collection, then key.</summary>
	sealed class Table<T> : Table
	{
		/// <summary>
		/// Index 0 holds the Persistent entries and index 1 the Session entries, matching the enum
		/// values.
		/// </summary>
		readonly Dictionary<string, Dictionary<string, DataBase<T>>>[] types = { new Dictionary<string, Dictionary<string, DataBase<T>>>(), new Dictionary<string, Dictionary<string, DataBase<T>>>() };
		readonly PersistentData store;

		internal Table(PersistentData store) { this.store = store; }

		internal DataBase<T> Get(string key, string collection, DataType type)
		{
			// A null key or collection gives null, and so does type All (2) or any value outside 0
			// and 1; callers that mean All go through Concrete instead.
			if (key == null || collection == null || type < 0 || type >= DataType.Count) return null;
			Dictionary<string, DataBase<T>> entries;
			DataBase<T> element;
			return types[(int)type].TryGetValue(collection, out entries) && entries.TryGetValue(key, out element) ? element : null;
		}

		internal void Set(string key, string collection, DataType type, T value)
		{
			if (key == null || collection == null) return;
			// For All, the value is written to the Persistent entry and to the Session entry
			// separately, and each is created on first use.
			foreach (DataType t in Concrete(type))
			{
				DataBase<T> element = Get(key, collection, t);
				if (element == null)
				{
					Dictionary<string, DataBase<T>> entries;
					if (!types[(int)t].TryGetValue(collection, out entries)) types[(int)t][collection] = entries = new Dictionary<string, DataBase<T>>();
					// Only Persistent elements get the store reference, so Session changes never
					// raise dirty. Example: SetInt("lives", "Default", All, 3) creates two
					// elements, and only the Persistent one marks the store dirty.
					entries[key] = element = new DataBase<T> { store = t == DataType.Persistent ? store : null };
				}
				// An existing element is updated in place, keeping the object that callers may
				// have cached, so they see the new value.
				element.SetValue(key, collection, t, value);
			}
		}

		internal bool Remove(string key, string collection, DataType type)
		{
			bool removed = false;
			foreach (DataType t in Concrete(type))
			{
				DataBase<T> element = Get(key, collection, t);
				if (element == null) continue;
				// Get has already found the collection, so this indexer cannot miss. The entry
				// leaves the dictionary before Drop, so a new Set for the key builds a fresh
				// element.
				types[(int)t][collection].Remove(key);
				element.Drop();
				removed = true;
			}
			// With All, this is true if either concrete type held the key.
			return removed;
		}

		internal List<string> Keys(string collection, DataType type)
		{
			List<string> keys = new List<string>();
			Dictionary<string, DataBase<T>> entries;
			foreach (DataType t in Concrete(type))
			{
				// A null collection yields an empty list rather than every key.
				if (collection == null || !types[(int)t].TryGetValue(collection, out entries)) continue;
				foreach (string key in entries.Keys)
				{
					// With All, a key stored under both types appears once, at the place it was
					// first met, with Persistent walked first.
					if (!keys.Contains(key)) keys.Add(key);
				}
			}
			return keys;
		}

		/// <summary>Drops the entries of one collection, or of every collection when it is null.</summary>
		internal override void Clear(string collection, DataType type)
		{
			foreach (DataType t in Concrete(type))
			{
				foreach (KeyValuePair<string, Dictionary<string, DataBase<T>>> entries in types[(int)t])
				{
					if (collection != null && entries.Key != collection) continue;
					foreach (DataBase<T> element in entries.Value.Values) element.Drop();
					// The inner dictionary is emptied but kept, so the collection name stays with
					// no entries and is still exported on Save. Changing only the inner dictionary
					// keeps the enumeration of the outer one valid.
					entries.Value.Clear();
				}
			}
		}

		internal Dictionary<string, Dictionary<string, T>> Export()
		{
			Dictionary<string, Dictionary<string, T>> saved = new Dictionary<string, Dictionary<string, T>>();
			// Only Persistent entries are exported; removed elements are already out of the
			// dictionaries.
			foreach (KeyValuePair<string, Dictionary<string, DataBase<T>>> entries in types[(int)DataType.Persistent])
			{
				Dictionary<string, T> values = saved[entries.Key] = new Dictionary<string, T>();
				foreach (KeyValuePair<string, DataBase<T>> entry in entries.Value) values[entry.Key] = entry.Value.DataValue;
			}
			return saved;
		}

		/// <summary>Replaces the Persistent entries: the ones still saved keep their element and take the saved value, the others leave.</summary>
		internal void Import(Dictionary<string, Dictionary<string, T>> saved)
		{
			Dictionary<string, T> values;
			foreach (KeyValuePair<string, Dictionary<string, DataBase<T>>> entries in types[(int)DataType.Persistent])
			{
				// Walks a copy because entries are removed from the dictionary being enumerated.
				foreach (KeyValuePair<string, DataBase<T>> entry in new List<KeyValuePair<string, DataBase<T>>>(entries.Value))
				{
					// An entry survives only when the saved data has both its collection and its
					// key. A null saved, meaning no file or no such kind in it, drops every
					// Persistent entry of this table.
					if (saved != null && saved.TryGetValue(entries.Key, out values) && values.ContainsKey(entry.Key)) continue;
					entries.Value.Remove(entry.Key);
					entry.Value.Drop();
				}
			}
			if (saved == null) return;
			foreach (KeyValuePair<string, Dictionary<string, T>> collection in saved)
			{
				// Set gives each surviving element the file's value, which cached references see,
				// and creates elements for keys found only in the file. These calls mark the store
				// dirty, and Load clears that afterwards.
				foreach (KeyValuePair<string, T> entry in collection.Value) Set(entry.Key, collection.Key, DataType.Persistent, entry.Value);
			}
		}
	}

	/// <summary>The saved file's content: per kind, collection, then key.</summary>
	class SavedData
	{
		public Dictionary<string, Dictionary<string, bool>> Bool { get; set; }
		public Dictionary<string, Dictionary<string, int>> Int { get; set; }
		public Dictionary<string, Dictionary<string, float>> Float { get; set; }
		public Dictionary<string, Dictionary<string, string>> String { get; set; }
		public Dictionary<string, Dictionary<string, long>> Long { get; set; }
	}

	/// <summary>
	/// Lets float values such as NaN and Infinity be written and read as named JSON strings instead
	/// of failing.
	/// </summary>
	static readonly JsonSerializerOptions fileFormat = new JsonSerializerOptions { NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals };

	readonly Table<bool> bools;
	readonly Table<int> ints;
	readonly Table<float> floats;
	readonly Table<string> strings;
	readonly Table<long> longs;
	readonly Table[] tables;
	/// <summary>
	/// Raised whenever a Persistent element is changed or dropped; only Load and Save clear it.
	/// </summary>
	bool dirty;

	public PersistentData()
	{
		// tables lists the same five tables, so Clear can walk them without knowing their value
		// kinds.
		tables = new Table[] { bools = new Table<bool>(this), ints = new Table<int>(this), floats = new Table<float>(this), strings = new Table<string>(this), longs = new Table<long>(this) };
	}

	/// <summary>The concrete types a type stands for: itself, or every one for All.</summary>
	internal static IEnumerable<DataType> Concrete(DataType type)
	{
		// Counts from 0 up to Count. For All it yields Persistent then Session, for a concrete
		// type just that type, and for any other value nothing.
		for (DataType t = 0; t < DataType.Count; t++)
		{
			if (t == type || type == DataType.All) yield return t;
		}
	}

	static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PersistentData.json"); } }

	/// <summary>True once a Load has finished.</summary>
	public bool Loaded { get; private set; }

	public void Load()
	{
		// A missing file counts as no saved data, so every Persistent entry is dropped. A kind
		// missing from the JSON also arrives as null and empties just that table.
		SavedData saved = File.Exists(FilePath) ? JsonSerializer.Deserialize<SavedData>(File.ReadAllText(FilePath), fileFormat) : null;
		bools.Import(saved?.Bool);
		ints.Import(saved?.Int);
		floats.Import(saved?.Float);
		strings.Import(saved?.String);
		longs.Import(saved?.Long);
		// Cleared after the imports because their Set and Drop calls raise the flag even though
		// memory now matches the file.
		dirty = false;
		Loaded = true;
	}

	/// <summary>Writes the Persistent data when forced or changed since the last load or save.</summary>
	public void Save(bool force)
	{
		if (!force && !dirty) return;
		SavedData saved = new SavedData { Bool = bools.Export(), Int = ints.Export(), Float = floats.Export(), String = strings.Export(), Long = longs.Export() };
		// Ensures the folder exists first; the whole file is rewritten on each save.
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(FilePath, JsonSerializer.Serialize(saved, fileFormat));
		dirty = false;
	}

	/// <summary>Drops every entry of the type, in memory.</summary>
	public void Clear(DataType type)
	{
		// Dropping Persistent elements marks the store dirty, so a later Save(false) writes the
		// emptied state; the file itself is not touched here.
		foreach (Table table in tables) table.Clear(null, type);
	}

	/// <summary>Drops every entry of one collection of the type, in memory.</summary>
	public void Clear(string collection, DataType type)
	{
		// A null collection is refused here, while the whole-type overload passes null on purpose
		// to mean every collection.
		if (collection == null) return;
		foreach (Table table in tables) table.Clear(collection, type);
	}

	/// <summary>
	/// Each getter returns the live element, or null for type All or a missing entry; a cached
	/// element stays current only until its Removed turns true.
	/// </summary>
	public DataBase<bool> GetBoolElementForCaching(string key, string collection, DataType type) { return bools.Get(key, collection, type); }
	public DataBase<int> GetIntElementForCaching(string key, string collection, DataType type) { return ints.Get(key, collection, type); }
	public DataBase<float> GetFloatElementForCaching(string key, string collection, DataType type) { return floats.Get(key, collection, type); }
	public DataBase<string> GetStringElementForCaching(string key, string collection, DataType type) { return strings.Get(key, collection, type); }
	public DataBase<long> GetLongElementForCaching(string key, string collection, DataType type) { return longs.Get(key, collection, type); }

	/// <summary>
	/// Setters accept All to write both concrete types; a null key or collection is ignored.
	/// </summary>
	public void SetBool(string key, string collection, DataType type, bool value) { bools.Set(key, collection, type, value); }
	public void SetInt(string key, string collection, DataType type, int value) { ints.Set(key, collection, type, value); }
	public void SetFloat(string key, string collection, DataType type, float value) { floats.Set(key, collection, type, value); }
	public void SetString(string key, string collection, DataType type, string value) { strings.Set(key, collection, type, value); }
	public void SetLong(string key, string collection, DataType type, long value) { longs.Set(key, collection, type, value); }

	/// <summary>The Remove methods say whether an entry was there to remove.</summary>
	public bool RemoveBool(string key, string collection, DataType type) { return bools.Remove(key, collection, type); }
	public bool RemoveInt(string key, string collection, DataType type) { return ints.Remove(key, collection, type); }
	public bool RemoveFloat(string key, string collection, DataType type) { return floats.Remove(key, collection, type); }
	public bool RemoveString(string key, string collection, DataType type) { return strings.Remove(key, collection, type); }
	public bool RemoveLong(string key, string collection, DataType type) { return longs.Remove(key, collection, type); }

	/// <summary>
	/// Each call builds a new list; a null collection gives an empty one.
	/// </summary>
	public List<string> GetBoolKeys(string collection, DataType type) { return bools.Keys(collection, type); }
	public List<string> GetIntKeys(string collection, DataType type) { return ints.Keys(collection, type); }
	public List<string> GetFloatKeys(string collection, DataType type) { return floats.Keys(collection, type); }
	public List<string> GetStringKeys(string collection, DataType type) { return strings.Keys(collection, type); }
	public List<string> GetLongKeys(string collection, DataType type) { return longs.Keys(collection, type); }
}
