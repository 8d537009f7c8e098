/*
 * Checks uScript nodes around the Objective component and ColorSettings: reading progress and
 * state, collecting rewards, fetching localized presentation strings and flashing material colours
 * over time. NewObjective builds an objective from a flat list of target/current pairs. Flashable
 * gives an object a Standard material and, optionally, ColorSettings. Near compares colours by
 * their summed RGB difference. ColourFlash advances frames with Tick, so each of its assertions
 * depends on the frames run since the step before it.
 */
using UnityEngine;
using Xunit;

public class ObjectiveTests : NodeTest
{
    /// <summary>
    /// Values are read in pairs as target then current, so (10, 5) makes one half-done requirement;
    /// an odd trailing value is dropped by the integer division.
    /// </summary>
    static Objective NewObjective(Objective.State state, params float[] targetsAndCurrents)
    {
        Objective o = new GameObject("Objective").AddComponent<Objective>();
        o.CurrentState = state;
        o.requirements = new Objective.Requirement[targetsAndCurrents.Length / 2];
        for (int i = 0; i < o.requirements.Length; i++)
        {
            o.requirements[i] = new Objective.Requirement { target = targetsAndCurrents[2 * i], current = targetsAndCurrents[2 * i + 1] };
        }
        return o;
    }

    [Fact]
    public void ObjectiveStatus()
    {
        uScriptAct_GetObjectiveStatus node = new uScriptAct_GetObjectiveStatus();
        Objective o = NewObjective(Objective.State.RequirementsMet, 10, 5);
        // Progress is current over target, 5/10 = 0.5; RequirementsMet reads as state 2 and as
        // Active.
        node.In(o.gameObject, out float progress, out int state);
        Assert.Equal((0.5f, 2), (progress, state));
        Assert.True(node.Active && !node.Inactive && !node.Complete);
        o.CurrentState = Objective.State.RewardsCollected;
        // Current 12 against target 10 still reports 1, so progress is capped; RewardsCollected
        // reads as state 3, Inactive and Complete.
        o.requirements[0].current = 12;
        node.In(o.gameObject, out progress, out state);
        Assert.Equal((1f, 3), (progress, state));
        Assert.True(node.Inactive && node.Complete && !node.Active);
        // With no Objective, progress and state are 0 and only Inactive fires.
        node.In(new GameObject("None"), out progress, out state);
        Assert.Equal((0f, 0), (progress, state));
        Assert.True(node.Inactive && !node.Complete);
    }

    [Fact]
    public void CollectRewards()
    {
        Objective o = NewObjective(Objective.State.RequirementsMet);
        int metEvents = 0, rewards = 0;
        o.RequirementsMet += _ => metEvents++;
        o.RewardsCollected += _ => rewards++;
        uScriptAct_CollectObjectiveRewards node = new uScriptAct_CollectObjectiveRewards();
        // From RequirementsMet, collecting succeeds and raises each event once.
        node.In(o.gameObject, false, true);
        Assert.True(node.Success && !node.Failure);
        Assert.Equal(Objective.State.RewardsCollected, o.CurrentState);
        Assert.Equal((1, 1), (metEvents, rewards));
        node.In(o.gameObject, true, true); // collected already
        Assert.True(node.Failure);

        Objective active = NewObjective(Objective.State.Active);
        active.RequirementsMet += _ => metEvents++;
        // An Active objective fails with the first flag false.
        node.In(active.gameObject, false, true);
        Assert.True(node.Failure);
        node.In(active.gameObject, true, false); // regardless of state, without the event
        Assert.True(node.Success);
        Assert.Equal(1, metEvents);
        node.In(null, true, true);
        Assert.True(node.Failure);
    }

    [Fact]
    public void PresentationData()
    {
        Localization loc = Localization.instance;
        loc.Set("OBJ_NAME", "Coins");
        loc.Set("OBJ_DESC", "Collect {0} coins, {1} to go");
        loc.Set("OBJ_DONE", "Collected {0} coins");
        loc.Set("OBJ_REWARD", "A chest for {0} ({1} left)");
        Objective o = NewObjective(Objective.State.Active, 10, 4);
        o.presentationData = new Objective.PresentationData
        {
            nameText = "OBJ_NAME", descriptionText = "OBJ_DESC", completionText = "OBJ_DONE", rewardDescriptionText = "OBJ_REWARD", iconSpriteName = "coin"
        };
        uScriptAct_GetObjectivePresentationData node = new uScriptAct_GetObjectivePresentationData();
        // With the format flags false, each string is the stored translation, placeholders
        // included.
        node.In(o.gameObject, out string name, out string desc, false, out string done, false, out string reward, false, out string icon);
        Assert.Equal(new[] { "Coins", "Collect {0} coins, {1} to go", "Collected {0} coins", "A chest for {0} ({1} left)", "coin" },
            new[] { name, desc, done, reward, icon });
        // With them true, {0} becomes the target 10 and {1} the remainder 10 − 4 = 6.
        node.In(o.gameObject, out name, out desc, true, out done, true, out reward, true, out icon);
        Assert.Equal(new[] { "Collect 10 coins, 6 to go", "Collected 10 coins", "A chest for 10 (6 left)" }, new[] { desc, done, reward });

        // An empty key gives an empty string, an unknown key comes back unchanged, and an unset
        // completion key stays empty even with formatting on.
        o.presentationData = new Objective.PresentationData { nameText = "", descriptionText = "UNKNOWN" };
        node.In(o.gameObject, out name, out desc, false, out done, true, out reward, false, out icon);
        Assert.Equal(new[] { "", "UNKNOWN", "", "" }, new[] { name, desc, done, reward });
        // With no presentation data, all five outputs are empty.
        o.presentationData = null;
        node.In(o.gameObject, out name, out desc, true, out done, true, out reward, true, out icon);
        Assert.Equal(new[] { "", "", "", "", "" }, new[] { name, desc, done, reward, icon });
    }

    static Material Flashable(string name, bool withSettings = true)
    {
        GameObject go = new GameObject(name);
        Material m = new Material(Shader.Find("Standard"));
        go.AddComponent<MeshRenderer>().material = m;
        if (withSettings) go.AddComponent<ColorSettings>();
        return m;
    }

    static void Near(Color expected, Color actual)
    {
        // The tolerance is 0.03 on the summed channel difference; alpha is ignored.
        Assert.True(Mathf.Abs(expected.r - actual.r) + Mathf.Abs(expected.g - actual.g) + Mathf.Abs(expected.b - actual.b) < 0.03f, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void ColourFlash()
    {
        Material one = Flashable("One"), a = Flashable("A"), b = Flashable("B"), plain = Flashable("Plain", false);
        uScriptAct_ColorSettingsFlashColor single = new uScriptAct_ColorSettingsFlashColor();
        // The ticks that follow fit a 0.2 s blend in, 0.5 s hold, 0.2 s blend out and 0.5 s rest,
        // a 1.4 s cycle, so at 1.5 s the colour is 0.1 s into the next blend.
        single.In(GameObject.Find("One"), Color.red, 0.5f, 0.5f, 0.2f, 0.2f, false, true);
        Tick(6); // 0.1 s: half way to red
        Near(new Color(1, 0.5f, 0.5f), one.color);
        Tick(12); // holding
        Near(Color.red, one.color);
        Tick(42); // 1 s: blended back, resting
        Near(Color.white, one.color);
        Tick(30); // resting, then the loop starts again
        Near(new Color(1, 0.5f, 0.5f), one.color);
        single.Stop(GameObject.Find("One"), Color.red, 0, 0, 0, 0, false, false);
        Tick(3); // blends back from where it was
        // Three frames after the stop, green and blue have risen from 0.5 to 0.75.
        Near(new Color(1, 0.75f, 0.75f), one.color);
        Tick(60);
        Near(Color.white, one.color);

        uScriptAct_ColorSettingsFlashColors list = new uScriptAct_ColorSettingsFlashColors();
        // The null entry and the object without ColorSettings are skipped, so Plain's material
        // stays white.
        GameObject[] targets = { GameObject.Find("A"), null, GameObject.Find("Plain"), GameObject.Find("B") };
        list.In(targets, Color.blue, 1f, 1f, 0.2f, 0.2f, false, false);
        Tick(15);
        Near(Color.blue, a.color);
        Near(Color.blue, b.color);
        Near(Color.white, plain.color);
        // Stopping with the same list returns A and B to white within 15 frames.
        list.Stop(targets, Color.blue, 1f, 1f, 0.2f, 0.2f, false, false);
        Tick(15);
        Near(Color.white, a.color);
        Near(Color.white, b.color);
        Assert.True(list.Out);
    }
}
