// Tests of the persistent data nodes, the store they share (PersistentData) and its listener and modifier components.
using System;
using System.IO;
using UnityEngine;
using Xunit;
using DT = PersistentData.DataType;

public class PersistentDataTests : NodeTest, IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder under the system temp path, named from a fresh Guid
    /// in "N" format (32 hex digits, no hyphens). Files saved by one test therefore never reach
    /// another.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "persistent-data-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Pointing the persistent data path at this folder before any test body runs is what makes
    /// SavedFile the place the store writes. The folder itself is not created here.
    /// </summary>
    public PersistentDataTests() { Application.persistentDataPath = folder; }

    /// <summary>
    /// Hides the base Dispose, but because the class lists IDisposable again, the interface call
    /// lands here and still runs the base cleanup first. The folder exists only when a test saved
    /// something, hence the Exists check, and the recursive delete removes the saved file with it.
    /// </summary>
    public new void Dispose()
    {
        base.Dispose();
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    string SavedFile { get { return Path.Combine(folder, "PersistentData.json"); } }
    /// <summary>
    /// Reading this property is what brings the store into being. ReadOneValue and WriteOneValue
    /// check that get and set nodes run before it leave InstanceExists false.
    /// </summary>
    static PersistentData Store { get { return PersistentData.Instance; } }

    /// <summary>
    /// Runs a get node and returns its output. The default is -1, so a result of -1 means the key
    /// was not found in that collection and type.
    /// </summary>
    static int GetInt(string key, DT type = DT.Persistent, int def = -1, string collection = "Default")
    {
        new uScriptAct_GetPersistentDataInt().In(key, collection, type, def, out int value);
        return value;
    }

    /// <summary>
    /// Same pattern for strings, with "none" as the not-found marker.
    /// </summary>
    static string GetString(string key, string collection = "Default", DT type = DT.Persistent)
    {
        new uScriptAct_GetPersistentDataString().In(key, collection, type, "none", out string value);
        return value;
    }

    /// <summary>
    /// Callers pass the opposite of the value they expect as def, so a match proves the stored
    /// value was read rather than the default.
    /// </summary>
    static bool GetBool(string key, bool def)
    {
        new uScriptAct_GetPersistentDataBool().In(key, "Default", DT.Persistent, def, out bool value);
        return value;
    }

    /// <summary>
    /// Per the ListKeys assertions, keys come back in insertion order, and an unknown collection
    /// gives an empty array rather than null.
    /// </summary>
    static string[] StringKeys(string collection, DT type = DT.Persistent)
    {
        new uScriptAct_GetPersistentDataStringKeys().In(collection, type, out string[] keys);
        return keys;
    }

    /// <summary>
    /// Returns the node itself so callers can check its InFuture and InPast outputs. The seconds
    /// output is dropped because the assertions only check the delta text and the hour and minute
    /// parts.
    /// </summary>
    static uScriptAct_GetPersistentDataTime GetTime(string key, string format, out string time, out string delta, out int hours, out int minutes)
    {
        uScriptAct_GetPersistentDataTime node = new uScriptAct_GetPersistentDataTime();
        node.In(key, "Default", DT.Persistent, "", out time, format, out delta, out hours, out minutes, out int seconds);
        return node;
    }

    [Fact]
    public void ReadOneValue()
    {
        // With no store yet, the get node yields its default and, per the next line, does not
        // create the store.
        Assert.Equal(-1, GetInt("score"));
        Assert.False(PersistentData.InstanceExists);

        // The Store property creates the instance here, before these writes.
        Store.SetInt("score", "Default", DT.Persistent, 42);
        Store.SetBool("flag", "Default", DT.Persistent, true);
        Store.SetFloat("speed", "Default", DT.Persistent, 1.5f);
        Store.SetString("name", "Default", DT.Persistent, "Ann");
        uScriptAct_GetPersistentDataInt node = new uScriptAct_GetPersistentDataInt();
        node.In("score", "Default", DT.Persistent, -1, out int score);
        Assert.Equal(42, score);
        // Out fires on a successful read.
        Assert.True(node.Out);
        Assert.Equal(-1, GetInt("nokey"));
        Assert.True(GetBool("flag", false));
        Assert.Equal("Ann", GetString("name"));
        new uScriptAct_GetPersistentDataFloat().In("speed", "Default", DT.Persistent, 0f, out float speed);
        Assert.Equal(1.5f, speed);
        // DT.All names no single location for a read, so the default 2.5 comes back although a
        // persistent value of 1.5 exists.
        new uScriptAct_GetPersistentDataFloat().In("speed", "Default", DT.All, 2.5f, out speed);
        Assert.Equal(2.5f, speed);
    }

    [Fact]
    public void WriteOneValue()
    {
        // A set node run before the store exists does not create it.
        new uScriptAct_SetPersistentDataInt().In("score", "Default", DT.Persistent, 5);
        Assert.False(PersistentData.InstanceExists);

        PersistentData store = Store;
        uScriptAct_SetPersistentDataString setString = new uScriptAct_SetPersistentDataString();
        setString.In("name", "Player", DT.Persistent, "Ann");
        Assert.True(setString.Out);
        Assert.Equal("Ann", GetString("name", "Player"));
        Assert.Equal(new[] { "name" }, StringKeys("Player"));

        uScriptAct_SetPersistentDataInt setInt = new uScriptAct_SetPersistentDataInt();
        setInt.In("score", "Default", DT.Persistent, 1);
        // The element fetched here stays the same object through the later writes, which update
        // its DataValue in place.
        PersistentData.DataBase<int> element = store.GetIntElementForCaching("score", "Default", DT.Persistent);
        setInt.In("score", "Default", DT.Persistent, 2);
        // Writing with DT.All updates the persistent element and also creates the session entry,
        // so both read back 3.
        setInt.In("score", "Default", DT.All, 3);
        Assert.Same(element, store.GetIntElementForCaching("score", "Default", DT.Persistent));
        Assert.Equal(3, element.DataValue);
        Assert.Equal(3, GetInt("score", DT.Session));

        new uScriptAct_SetPersistentDataBool().In("flag", "Default", DT.Persistent, true);
        new uScriptAct_SetPersistentDataFloat().In("speed", "Default", DT.Persistent, 0.5f);
        Assert.True(GetBool("flag", false));
        Assert.Equal(0.5f, store.GetFloatElementForCaching("speed", "Default", DT.Persistent).DataValue);
    }

    [Fact]
    public void ChangeInPlace()
    {
        PersistentData store = Store;
        uScriptAct_AddToPersistentDataInt add = new uScriptAct_AddToPersistentDataInt();
        // The last argument is the starting value for a missing key, so 10 + 3 = 13. On the next
        // call the key exists, so 10 is ignored and 13 + 5 = 18.
        add.In("score", "Default", DT.Persistent, 3, 10);
        Assert.Equal(13, GetInt("score"));
        add.In("score", "Default", DT.Persistent, 5, 10);
        Assert.Equal(18, GetInt("score"));
        // With DT.All the persistent value goes from 18 to 19, while the missing session key
        // starts from 0 and becomes 1.
        add.In("score", "Default", DT.All, 1, 0);
        Assert.Equal(19, GetInt("score"));
        Assert.Equal(1, GetInt("score", DT.Session));

        uScriptAct_AddToPersistentDataFloat addFloat = new uScriptAct_AddToPersistentDataFloat();
        // The missing key starts from 1: 1 + 0.5 = 1.5, then 1.5 + 0.25 = 1.75.
        addFloat.In("speed", "Default", DT.Persistent, 0.5f, 1f);
        addFloat.In("speed", "Default", DT.Persistent, 0.25f, 1f);
        Assert.Equal(1.75f, store.GetFloatElementForCaching("speed", "Default", DT.Persistent).DataValue);

        uScriptAct_TogglePersistentDataBool toggle = new uScriptAct_TogglePersistentDataBool();
        // The missing key starts from false and is toggled to true; the second call flips it back
        // to false.
        toggle.In("flag", "Default", DT.Persistent, false);
        Assert.True(GetBool("flag", false));
        toggle.In("flag", "Default", DT.Persistent, false);
        Assert.False(GetBool("flag", true));
    }

    [Fact]
    public void TimeStamps()
    {
        PersistentData store = Store;
        uScriptAct_SetPersistentDataTime set = new uScriptAct_SetPersistentDataTime();
        // The last three arguments are hours, minutes and seconds added to the current time. The
        // value 26 shows the delta is not capped at one day.
        set.In("stamp", "Default", DT.Persistent, 26, 3, 4);
        uScriptAct_GetPersistentDataTime get = GetTime("stamp", "hh:mm:ss", out string time, out string delta, out int hours, out int minutes);
        Assert.Equal(26, hours);
        Assert.Equal(3, minutes);
        // Only the prefix is checked because the seconds may tick down from 04 to 03 between the
        // set and the get.
        Assert.StartsWith("26:03:0", delta);
        Assert.True(get.InFuture);
        Assert.False(get.InPast);
        // The stored long holds the DateTime in binary form, and the time output is that moment
        // formatted with the given pattern.
        Assert.Equal(DateTime.FromBinary(store.GetLongElementForCaching("stamp", "Default", DT.Persistent).DataValue).ToString("hh:mm:ss"), time);

        // Negative offsets put the stamp in the past. The delta carries one leading minus sign,
        // while the hour and minute outputs are each negative.
        set.In("stamp", "Default", DT.Persistent, -1, -30, 0);
        get = GetTime("stamp", "hh:mm:ss", out time, out delta, out hours, out minutes);
        Assert.Equal("-01:30:00", delta);
        Assert.Equal(-1, hours);
        Assert.Equal(-30, minutes);
        Assert.True(get.InPast);

        // Minus 48 hours gives "-48:00:00", again showing that hours beyond 24 are not folded into
        // days.
        set.In("stamp", "Default", DT.Persistent, -48, 0, 0);
        get = GetTime("stamp", "hh:mm:ss", out time, out delta, out hours, out minutes);
        Assert.Equal("-48:00:00", delta);
        Assert.Equal(-48, hours);
        Assert.True(get.InPast);
    }

    [Fact]
    public void ResetOrDeleteListedKeys()
    {
        PersistentData store = Store;
        store.SetBool("flag", "Default", DT.Persistent, false);
        store.SetBool("other", "Default", DT.Persistent, false);
        Assert.False(GetBool("flag", true));
        // The clear node's fourth argument chooses removal (true) or a reset to the fifth argument
        // (false). Removing "flag" brings back the default true, while "other" keeps its false.
        new uScriptAct_ClearPersistentDataBool().In(new[] { "flag" }, "Default", DT.Persistent, true, false);
        Assert.True(GetBool("flag", true));
        Assert.False(GetBool("other", true));

        store.SetInt("score", "Default", DT.Persistent, 7);
        new uScriptAct_ClearPersistentDataInt().In(new[] { "score" }, "Default", DT.Persistent, false, 0);
        Assert.Equal(0, GetInt("score"));
        // Resetting a key that was never set creates it with the reset value 2.
        new uScriptAct_ClearPersistentDataFloat().In(new[] { "speed" }, "Default", DT.Persistent, false, 2f);
        Assert.Equal(2f, store.GetFloatElementForCaching("speed", "Default", DT.Persistent).DataValue);
        new uScriptAct_ClearPersistentDataString().In(new[] { "name" }, "Default", DT.Persistent, false, "x");
        Assert.Equal("x", GetString("name"));
        // Removal instead of reset: the key is gone, so the "none" marker returns.
        new uScriptAct_ClearPersistentDataString().In(new[] { "name" }, "Default", DT.Persistent, true, "");
        Assert.Equal("none", GetString("name"));

        new uScriptAct_SetPersistentDataTime().In("stamp", "Default", DT.Persistent, 1, 0, 0);
        // Resetting a time to 0 gives DateTime.FromBinary(0), which is 0001-01-01, so the stamp
        // reads as past.
        new uScriptAct_ClearPersistentDataTime().In(new[] { "stamp" }, "Default", DT.Persistent, false, 0);
        Assert.True(GetTime("stamp", "yyyy-MM-dd", out string time, out string delta, out int hours, out int minutes).InPast);
        Assert.Equal("0001-01-01", time);
        new uScriptAct_ClearPersistentDataTime().In(new[] { "stamp" }, "Default", DT.Persistent, true, 0);
        Assert.Null(store.GetLongElementForCaching("stamp", "Default", DT.Persistent));
    }

    [Fact]
    public void ClearInBulk()
    {
        PersistentData store = Store;
        store.SetString("name", "Player", DT.Persistent, "Ann");
        store.SetString("title", "Player", DT.Persistent, "Dr");
        store.SetString("name", "Default", DT.Persistent, "Bob");
        store.SetInt("level", "Player", DT.Persistent, 3);
        // Clearing a collection drops keys of every value type in it (the strings and the int
        // "level") and leaves other collections alone.
        new uScriptAct_ClearPersistentDataCollection().In("Player", DT.Persistent);
        Assert.Empty(StringKeys("Player"));
        Assert.Null(store.GetIntElementForCaching("level", "Player", DT.Persistent));
        Assert.Equal("Bob", GetString("name"));

        store.SetInt("score", "Default", DT.Session, 4);
        // Clearing the persistent type keeps session data; only DT.All clears both.
        new uScriptAct_ClearPersistentData().In(DT.Persistent);
        Assert.Equal("none", GetString("name"));
        Assert.Equal(4, GetInt("score", DT.Session));
        new uScriptAct_ClearPersistentData().In(DT.All);
        Assert.Equal(-1, GetInt("score", DT.Session));
    }

    [Fact]
    public void ListKeys()
    {
        // Even before any store exists, the key node yields an empty array.
        new uScriptAct_GetPersistentDataBoolKeys().In("Default", DT.Persistent, out string[] keys);
        Assert.Empty(keys);

        PersistentData store = Store;
        store.SetBool("b", "Default", DT.Persistent, true);
        store.SetInt("i", "Default", DT.Persistent, 1);
        store.SetFloat("f", "Default", DT.Persistent, 1f);
        store.SetString("name", "Player", DT.Persistent, "Ann");
        store.SetString("title", "Player", DT.Persistent, "Dr");
        // A key present in both types is listed once under DT.All, persistent keys first, followed
        // by session-only ones such as "rank".
        store.SetString("title", "Player", DT.Session, "Dr");
        store.SetString("rank", "Player", DT.Session, "1");
        // Time keys are listed from long entries, which is how this SetLong data shows up under
        // GetPersistentDataTimeKeys.
        store.SetLong("t", "Default", DT.Persistent, 1L);
        Assert.Equal(new[] { "name", "title" }, StringKeys("Player"));
        Assert.Equal(new[] { "name", "title", "rank" }, StringKeys("Player", DT.All));
        Assert.Empty(StringKeys("Nowhere"));
        new uScriptAct_GetPersistentDataBoolKeys().In("Default", DT.Persistent, out keys);
        Assert.Equal(new[] { "b" }, keys);
        new uScriptAct_GetPersistentDataIntKeys().In("Default", DT.Persistent, out keys);
        Assert.Equal(new[] { "i" }, keys);
        new uScriptAct_GetPersistentDataFloatKeys().In("Default", DT.Persistent, out keys);
        Assert.Equal(new[] { "f" }, keys);
        new uScriptAct_GetPersistentDataTimeKeys().In("Default", DT.Persistent, out keys);
        Assert.Equal(new[] { "t" }, keys);
    }

    [Fact]
    public void LoadAndSave()
    {
        PersistentData store = Store;
        uScriptAct_SavePersistentData save = new uScriptAct_SavePersistentData();
        store.SetInt("score", "Default", DT.Persistent, 1);
        // The test expects no file from this first save, made before any load.
        save.In(false);
        Assert.False(File.Exists(SavedFile));

        uScriptAct_LoadPersistentData load = new uScriptAct_LoadPersistentData();
        // Out fires right away. The first DrivenUpdate returns true and sets Loaded, after which
        // Out is cleared and further DrivenUpdate calls return false.
        load.In(false);
        Assert.True(load.Out);
        Assert.True(load.DrivenUpdate());
        Assert.True(load.Loaded);
        Assert.False(load.Out);
        Assert.False(load.DrivenUpdate());
        // With no saved file yet, the score of 1 set before this load reads as missing afterwards.
        Assert.Equal(-1, GetInt("score"));

        store.SetInt("score", "Default", DT.Persistent, 42);
        store.SetString("name", "Player", DT.Session, "Ann");
        // These edge values test the file round trip: NaN, the smallest long, a string with a
        // quote, newline and tab, and a null string.
        store.SetFloat("f", "C", DT.Persistent, float.NaN);
        store.SetLong("t", "C", DT.Persistent, long.MinValue);
        store.SetString("s", "C", DT.Persistent, "a\"\n\tb");
        store.SetString("n", "C", DT.Persistent, null);
        store.SetBool("b", "C", DT.Persistent, true);
        save.In(false);
        Assert.True(File.Exists(SavedFile));
        // After the file is deleted, a save with false and no new changes writes nothing, while a
        // save with true forces a write.
        File.Delete(SavedFile);
        save.In(false);
        Assert.False(File.Exists(SavedFile));
        save.In(true);
        Assert.True(File.Exists(SavedFile));

        // Destroying the store's GameObject makes the next load create a new instance, which is
        // why Store is compared with NotSame below.
        UnityEngine.Object.DestroyImmediate(store.gameObject);
        load.In(false);
        Assert.Equal(2, Drive(load.DrivenUpdate));
        Assert.True(load.Loaded);
        Assert.NotSame(store, Store);
        Assert.Equal(42, GetInt("score"));
        // Session data is not saved, so only persistent values come back.
        Assert.Equal("none", GetString("name", "Player", DT.Session));
        Assert.True(float.IsNaN(Store.GetFloatElementForCaching("f", "C", DT.Persistent).DataValue));
        Assert.Equal(long.MinValue, Store.GetLongElementForCaching("t", "C", DT.Persistent).DataValue);
        Assert.Equal("a\"\n\tb", GetString("s", "C"));
        Assert.Null(Store.GetStringElementForCaching("n", "C", DT.Persistent).DataValue);
        Assert.True(Store.GetBoolElementForCaching("b", "C", DT.Persistent).DataValue);

        Store.SetInt("score", "Default", DT.Persistent, 0);
        // A load with false after data is already loaded keeps the in-memory 0. Passing true
        // rereads the file and restores 42.
        load.In(false);
        Assert.Equal(0, GetInt("score"));
        load.In(true);
        Assert.Equal(42, GetInt("score"));
    }

    [Fact]
    public void ApplyModifier()
    {
        uScriptAct_ApplyPersistentDataModifier node = new uScriptAct_ApplyPersistentDataModifier();
        GameObject go = new GameObject("modifier");
        PersistentDataModifier modifier = go.AddComponent<PersistentDataModifier>();
        modifier.key = "score";
        modifier.kind = PersistentDataModifier.ValueKind.Int;
        modifier.operation = PersistentDataModifier.Operation.Add;
        modifier.intValue = 5;
        // With no store, the modifier cannot be applied and Failure fires.
        node.In(go);
        Assert.True(node.Failure);

        PersistentData store = Store;
        node.In(go);
        // Add on a missing key starts from 0, so 0 + 5 + 5 = 10.
        node.In(go);
        Assert.True(node.Success);
        Assert.False(node.Failure);
        Assert.Equal(10, GetInt("score"));

        modifier.operation = PersistentDataModifier.Operation.Toggle;
        // Toggle is not valid for an Int modifier and fails.
        node.In(go);
        Assert.True(node.Failure);
        modifier.operation = PersistentDataModifier.Operation.Remove;
        node.In(go);
        Assert.True(node.Success);
        Assert.Equal(-1, GetInt("score"));
        // Removing a key that is already gone fails.
        node.In(go);
        Assert.True(node.Failure);

        modifier.operation = PersistentDataModifier.Operation.Set;
        node.In(go);
        Assert.True(node.Success);
        // A null object and an object without a modifier component both fail.
        node.In(null);
        Assert.True(node.Failure);
        node.In(new GameObject("plain"));
        Assert.True(node.Failure);
    }

    [Fact]
    public void RetargetListeners()
    {
        GameObject go = new GameObject("listener");
        PersistentDataListener listener = go.AddComponent<PersistentDataListener>();
        listener.targetData.Add(new PersistentDataListener.TargetData { key = "score" });
        listener.targetData.Add(new PersistentDataListener.TargetData { key = "name" });
        PersistentDataListener second = go.AddComponent<PersistentDataListener>();
        second.targetData.Add(new PersistentDataListener.TargetData { key = "score" });

        uScriptAct_SetPersistentDataListenerTargetProperties node = new uScriptAct_SetPersistentDataListenerTargetProperties();
        // The node retargets every target entry keyed "score" on every listener on the object. The
        // "name" entry keeps its Default collection and Persistent type.
        node.In(go, "score", "Other", DT.Session);
        Assert.True(node.Out);
        Assert.Equal("Other", listener.targetData[0].collection);
        Assert.Equal(DT.Session, listener.targetData[0].type);
        Assert.Equal("Default", listener.targetData[1].collection);
        Assert.Equal(DT.Persistent, listener.targetData[1].type);
        Assert.Equal("Other", second.targetData[0].collection);
        // Returns false because the entry already has these properties, so nothing changed.
        Assert.False(listener.SetTargetDataPropertiesWithKey("score", "Other", DT.Session));
    }

    [Fact]
    public void ElementsKeepIdentityUntilTheyLeave()
    {
        PersistentData store = Store;
        store.SetInt("a", "Default", DT.Persistent, 1);
        PersistentData.DataBase<int> a = store.GetIntElementForCaching("a", "Default", DT.Persistent);
        uScriptAct_GetPersistentDataInt get = new uScriptAct_GetPersistentDataInt();
        // This get node reads before the removal below and again after it, showing that it picks
        // up the replacement element.
        get.In("a", "Default", DT.Persistent, -1, out int value);
        store.SetInt("a", "Default", DT.Persistent, 2);
        Assert.Same(a, store.GetIntElementForCaching("a", "Default", DT.Persistent));

        // Removal marks the element Removed, and writing through it afterwards does not put it
        // back in the store.
        store.RemoveInt("a", "Default", DT.Persistent);
        Assert.True(a.Removed);
        a.SetValue("a", "Default", DT.Persistent, 9);
        Assert.Null(store.GetIntElementForCaching("a", "Default", DT.Persistent));
        // A new write creates a fresh element that is not marked removed.
        store.SetInt("a", "Default", DT.Persistent, 3);
        get.In("a", "Default", DT.Persistent, -1, out value);
        Assert.Equal(3, value);
        Assert.False(store.GetIntElementForCaching("a", "Default", DT.Persistent).Removed);

        PersistentData.DataBase<int> b = store.GetIntElementForCaching("a", "Default", DT.Persistent);
        // Clearing a collection, or clearing DT.All, marks every element held there as removed,
        // session elements included.
        store.Clear("Default", DT.Persistent);
        Assert.True(b.Removed);
        store.SetInt("a", "Default", DT.Session, 1);
        PersistentData.DataBase<int> session = store.GetIntElementForCaching("a", "Default", DT.Session);
        store.Clear(DT.All);
        Assert.True(session.Removed);

        store.SetInt("kept", "Default", DT.Persistent, 5);
        store.Save(true);
        PersistentData.DataBase<int> kept = store.GetIntElementForCaching("kept", "Default", DT.Persistent);
        // The value is changed in memory to 6 after 5 was saved. "gone" is added after the save,
        // so the file lacks it.
        kept.SetValue("kept", "Default", DT.Persistent, 6);
        store.SetInt("gone", "Default", DT.Persistent, 1);
        PersistentData.DataBase<int> gone = store.GetIntElementForCaching("gone", "Default", DT.Persistent);
        // Loading reuses the existing element for a key found in the file and resets its value to
        // 5. Elements whose keys the file lacks are marked removed.
        store.Load();
        Assert.Same(kept, store.GetIntElementForCaching("kept", "Default", DT.Persistent));
        Assert.False(kept.Removed);
        Assert.Equal(5, kept.DataValue);
        Assert.True(gone.Removed);
    }

    [Fact]
    public void AllMeansEveryConcreteType()
    {
        PersistentData store = Store;
        // DT.All writes both a persistent and a session copy, but a lookup with DT.All returns
        // null.
        store.SetString("name", "Default", DT.All, "Ann");
        Assert.Equal("Ann", GetString("name", "Default", DT.Session));
        Assert.Null(store.GetStringElementForCaching("name", "Default", DT.All));
        // Removing the session copy leaves the persistent one readable.
        store.RemoveString("name", "Default", DT.Session);
        Assert.Equal("Ann", GetString("name"));
        store.SetString("name", "Default", DT.Session, "Bob");
        store.RemoveString("name", "Default", DT.All);
        Assert.Empty(StringKeys("Default", DT.All));
        // With DT.All, a null key or a null collection stores nothing.
        store.SetString(null, "Default", DT.All, "x");
        store.SetString("x", null, DT.All, "x");
        Assert.Empty(StringKeys("Default", DT.All));
    }

    [Fact]
    public void SaveWritesOnlyChangedPersistentData()
    {
        PersistentData store = Store;
        store.SetBool("b", "C", DT.Persistent, true);
        store.SetString("s", "C", DT.Persistent, "x");
        store.Save(false);
        // Session-only changes must not trigger a write, while persistent value changes, removals
        // and collection clears must.
        Action[] changes =
        {
            () => store.SetInt("x", "Default", DT.Session, 1),
            () => store.Clear(DT.Session),
            () => store.GetBoolElementForCaching("b", "C", DT.Persistent).SetValue("b", "C", DT.Persistent, false),
            () => store.RemoveString("s", "C", DT.Persistent),
            () => store.Clear("C", DT.Persistent),
        };
        bool[] writes = new bool[changes.Length];
        for (int i = 0; i < changes.Length; i++)
        {
            // Deleting the file before each change lets File.Exists tell whether that one save
            // wrote. File.Delete does not throw when the file is missing.
            File.Delete(SavedFile);
            changes[i]();
            store.Save(false);
            writes[i] = File.Exists(SavedFile);
        }
        Assert.Equal(new[] { false, false, true, true, true }, writes);
    }
}
