/*
 * Exercises single uScript nodes directly: each test builds a node, calls one of its input methods
 * with literal arguments and checks the out parameters or the output flags and events it raises.
 * The class derives from NodeTest, so each test starts from a reset EngineLoop, and the transform
 * test calls Tick to let a deferred destroy take effect. Loop and gate tests subscribe lambdas to
 * node events and compare the order in which they were called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CoreTests : NodeTest
{
    /// <summary>
    /// Results of rotation and transform math carry float rounding, so equality is checked as a
    /// distance below 1e-4 rather than exactly.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-4f, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void ScalarArithmeticAndBits()
    {
        uScriptAct_AddTwoFloats add = new uScriptAct_AddTwoFloats();
        add.In(1.5f, 2.25f, out float sum);
        Assert.Equal(3.75f, sum);
        Assert.True(add.Out);
        uScriptAct_BitOperationsInt bits = new uScriptAct_BitOperationsInt();
        // Setting bit 1 of 5 (binary 101) gives 111, which is 7; 12 AND 10 is 1100 AND 1010, which
        // is 1000, or 8.
        bits.Set(5, 1, out int set);
        bits.And(12, 10, out int and);
        // Bit index 32 is past the 32 bits of an int, and the test expects the input 5 back
        // unchanged.
        bits.Set(5, 32, out int outOfRange);
        Assert.Equal(new[] { 7, 8, 5 }, new[] { set, and, outOfRange });
    }

    [Fact]
    public void VectorAndQuaternionMath()
    {
        new uScriptAct_AddTwoVector3s().In(new Vector3(1, 2, 3), new Vector3(4, 5, 6), out Vector3 v);
        Assert.Equal(new Vector3(5, 7, 9), v);
        // (1,2)·(3,4) = 1*3 + 2*4 = 11.
        new uScriptAct_DotVector2().In(new Vector2(1, 2), new Vector2(3, 4), out float dot);
        Assert.Equal(11f, dot);
        new uScriptAct_AngleAxisRotationQuaternion().In(90f, Vector3.up, out Quaternion q);
        // Rotating forward (0,0,1) by 90 degrees about up lands on right (1,0,0), and the check
        // goes through Near because of rounding.
        Near(Vector3.right, q * Vector3.forward);
    }

    [Fact]
    public void Conversions()
    {
        // 2.6 yields 3, so the conversion rounds rather than truncating.
        new uScriptAct_ConvertFloatToInt().In(2.6f, out int rounded);
        new uScriptAct_ConvertIntToString().In(-5, out string text);
        // The padded " 7 " parses to 7, while "abc" on the next line yields 0 instead of throwing.
        new uScriptAct_ConvertStringToInt().In(" 7 ", out int parsed);
        new uScriptAct_ConvertStringToInt().In("abc", out int bad);
        Assert.Equal(3, rounded);
        Assert.Equal("-5", text);
        Assert.Equal(7, parsed);
        Assert.Equal(0, bad);
    }

    [Fact]
    public void ValueComparisons()
    {
        uScriptCon_BetweenVector3s between = new uScriptCon_BetweenVector3s();
        // Each component is checked against its bounds: x equals the minimum 2 and still counts as
        // between, so the lower bound is inclusive.
        between.In(new Vector3(2, 3, 4), new Vector3(2, 0, 0), new Vector3(5, 5, 5));
        Assert.True(between.True);
        // With min x 5 above max x 2 the same point is reported False, so the bounds are not
        // reordered.
        between.In(new Vector3(2, 3, 4), new Vector3(5, 0, 0), new Vector3(2, 5, 5));
        Assert.True(between.False);
        uScriptCon_CompareFloatEquality floats = new uScriptCon_CompareFloatEquality();
        // NaN never equals itself, so two NaN inputs take the NotEqualTo output.
        floats.In(float.NaN, float.NaN);
        Assert.True(floats.NotEqualTo);
        uScriptCon_CompareColors colors = new uScriptCon_CompareColors();
        // A green difference of 1e-6 still counts as equal, so the color comparison has a
        // tolerance.
        colors.In(new Color(1, 0, 0, 1), new Color(1, 1e-6f, 0, 1));
        Assert.True(colors.EqualTo);
    }

    [Fact]
    public void IdentityComparisons()
    {
        Mesh a = new Mesh(), b = new Mesh();
        uScriptCon_CompareMeshes node = new uScriptCon_CompareMeshes();
        node.In(a, a, true);
        Assert.True(node.Same);
        // Two distinct new meshes are Different even though both are empty, so the node compares
        // references, not content.
        node.In(a, b, true);
        Assert.True(node.Different);
        // Two nulls count as Same.
        node.In(null, null, true);
        Assert.True(node.Same);
    }

    [Fact]
    public void StringTests()
    {
        uScriptCon_CompareStringIgnoreCase compare = new uScriptCon_CompareStringIgnoreCase();
        compare.In("Hello", "HELLO");
        Assert.True(compare.Same);
        uScriptCon_StringContainsIgnoreCase contains = new uScriptCon_StringContainsIgnoreCase();
        contains.In("Hello World", "WORLD");
        Assert.True(contains.True);
        uScriptCon_StringNullOrEmpty empty = new uScriptCon_StringNullOrEmpty();
        empty.In(null);
        Assert.True(empty.True);
    }

    [Fact]
    public void SequentialGateFiresConnectedOutputsInOrderUntilInterrupted()
    {
        uScriptCon_SequentialGate3Way gate = new uScriptCon_SequentialGate3Way();
        List<int> fired = new List<int>();
        // No handler is attached to Output2, so only outputs 1 and 3 are recorded, in that order.
        gate.Output1 += (s, e) => fired.Add(1);
        gate.Output3 += (s, e) => fired.Add(3);
        gate.In();
        Assert.Equal(new[] { 1, 3 }, fired);
        fired.Clear();
        // This handler is added after the recording one, so 1 is logged before Interrupt runs, and
        // Interrupt keeps output 3 from firing in the same pass.
        gate.Output1 += (s, e) => gate.Interrupt();
        gate.In();
        Assert.Equal(new[] { 1 }, fired);
    }

    [Fact]
    public void ForLoopIteratesAndStops()
    {
        uScriptCon_ForLoop loop = new uScriptCon_ForLoop();
        List<string> events = new List<string>();
        loop.Iterate += (s, e) => events.Add("i");
        loop.Finally += (s, e) => events.Add("f");
        // Counting from 2 toward 5 gives three Iterate calls (2, 3, 4) and then one Finally.
        loop.In(2, 5, false, null);
        Assert.Equal(new[] { "i", "i", "i", "f" }, events);
        events.Clear();
        // With a start of -3, an end of 2 and the flag true the test expects only two iterations,
        // not the five a plain count from -3 would give.
        loop.In(-3, 2, true, null);
        Assert.Equal(new[] { "i", "i", "f" }, events);
        events.Clear();
        uScriptCon_ForLoop stopping = new uScriptCon_ForLoop();
        // Calling Stop from inside the second Iterate ends the run of ten early, and Finally still
        // fires once.
        stopping.Iterate += (s, e) => { events.Add("i"); if (events.Count == 2) stopping.Stop(0, 0, false, null); };
        stopping.Finally += (s, e) => events.Add("f");
        stopping.In(0, 10, false, null);
        Assert.Equal(new[] { "i", "i", "f" }, events);
    }

    [Fact]
    public void ForLoopListenerTakesOverTheEvents()
    {
        GameObject listener = new GameObject("listener");
        uScript_ForLoop handler = listener.AddComponent<uScript_ForLoop>();
        List<string> events = new List<string>();
        handler.Iteration += (s, e) => events.Add("i" + e.Index);
        handler.Finally += (s, e) => events.Add("f" + e.Index);
        uScriptCon_ForLoop loop = new uScriptCon_ForLoop();
        loop.Iterate += (s, e) => events.Add("own");
        // With a listener object the node's own Iterate handler never runs; the listener's events
        // get the indices 4, 3, 2, counting down with the flag true, and Finally carries 1, one
        // step past the last index.
        loop.In(2, 5, true, listener);
        Assert.Equal(new[] { "i4", "i3", "i2", "f1" }, events);

        GameObject a = new GameObject("a"), c = new GameObject("c");
        uScript_ForLoopGameObject objects = listener.AddComponent<uScript_ForLoopGameObject>();
        events.Clear();
        objects.Iteration += (s, e) => events.Add(e.Index + e.Item.name);
        objects.Finally += (s, e) => events.Add("f" + e.Index + e.Item.name);
        // The null entry is skipped but still uses index 1, so c is reported at 2, and Finally
        // reports index 3, the array length, with the last non-null item c.
        new uScriptCon_ForLoopGameObject().In(new[] { a, null, c }, false, listener);
        Assert.Equal(new[] { "0a", "2c", "f3c" }, events);
    }

    [Fact]
    public void DoLoopRunsUntilStop()
    {
        uScriptCon_DoLoop loop = new uScriptCon_DoLoop();
        int iterations = 0;
        bool finished = false;
        // The loop repeats until Stop is called from the third Iterate, so exactly three
        // iterations happen before Finally sets finished.
        loop.Iterate += (s, e) => { if (++iterations == 3) loop.Stop(); };
        loop.Finally += (s, e) => finished = true;
        loop.Loop();
        Assert.Equal(3, iterations);
        Assert.True(finished);
    }

    [Fact]
    public void Base64AndFloatBytes()
    {
        new uScriptAct_Base64StringEncode().In(new byte[] { 1, 2, 3 }, out string encoded);
        // "AQID" is what encoding bytes 1, 2, 3 produced on the line above, so encode and decode
        // round-trip.
        new uScriptAct_Base64StringDecode().In("AQID", out object decoded);
        new uScriptAct_FloatByteEncode().In(1f, out object floatBytes);
        // These four bytes are the ones encoding 1f produces, as asserted below, so decoding them
        // at offset 0 gives 1f back.
        new uScriptAct_FloatByteDecode().In(new byte[] { 0, 0, 128, 63 }, 0, out float value);
        Assert.Equal("AQID", encoded);
        Assert.Equal(new byte[] { 1, 2, 3 }, decoded);
        Assert.Equal(new byte[] { 0, 0, 128, 63 }, floatBytes);
        Assert.Equal(1f, value);
        // Encoding an object that is not a byte array yields an empty string, and decoding text
        // that is not Base64 yields an empty array.
        new uScriptAct_Base64StringEncode().In("abc", out string notBytes);
        new uScriptAct_Base64StringDecode().In("###", out object badText);
        // Two bytes are fewer than a float needs from offset 0, and the test expects -1f.
        new uScriptAct_FloatByteDecode().In(new byte[] { 1, 2 }, 0, out float tooShort);
        Assert.Equal("", notBytes);
        Assert.Empty((byte[])badText);
        Assert.Equal(-1f, tooShort);
    }

    [Fact]
    public void AddDateTime()
    {
        uScriptAct_AddDateTime node = new uScriptAct_AddDateTime();
        // The first count adds one day to June 15, and the "s" format prints the sortable form
        // with a T separator.
        node.In("2008-06-15 21:15:07", 1, 0, 0, 0, "s", out string result);
        Assert.Equal("2008-06-16T21:15:07", result);
        // Text that does not parse as a date is passed through unchanged.
        node.In("not a date", 1, 0, 0, 0, "s", out string echoed);
        Assert.Equal("not a date", echoed);
    }

    [Fact]
    public void Lists()
    {
        GameObject a = new GameObject("a"), b = new GameObject("b"), c = new GameObject("c");
        uScriptAct_AddToListGameObject add = new uScriptAct_AddToListGameObject();
        GameObject[] list = { a, b };
        // AddToEnd replaces the array through ref, so list becomes a three-element array and size
        // reports 3.
        add.AddToEnd(c, 0, ref list, out int size);
        Assert.Equal(new[] { a, b, c }, list);
        Assert.Equal(3, size);
        list = new[] { a, b };
        add.AddAtIndex(c, 0, ref list, out size);
        Assert.Equal(new[] { c, a, b }, list);
        // Index 9 is past the end of the three-element array, so size is 0 and the list keeps its
        // length.
        add.AddAtIndex(c, 9, ref list, out size);
        Assert.Equal(0, size);
        Assert.Equal(3, list.Length);

        GameObject[] search = { a, b, b };
        uScriptAct_GetIndexInListGameObject index = new uScriptAct_GetIndexInListGameObject();
        // b appears at 1 and 2, and the first match, 1, is returned.
        index.In(b, ref search, out int at);
        Assert.Equal(1, at);
        Assert.True(index.InList);

        Mesh[] meshes = { new Mesh(), new Mesh(), new Mesh() };
        uScriptAct_AccessListMesh access = new uScriptAct_AccessListMesh();
        access.AtIndex(meshes, 1, out Mesh second);
        access.Last(meshes, 0, out Mesh last);
        // Index 5 is out of range for three meshes, and the node falls back to the first element.
        access.AtIndex(meshes, 5, out Mesh fallback);
        Assert.Same(meshes[1], second);
        Assert.Same(meshes[2], last);
        Assert.Same(meshes[0], fallback);
        new uScriptAct_GetListSizeMesh().In(meshes, out int count);
        Assert.Equal(3, count);
    }

    [Fact]
    public void AssertionOnlyFiresOutInAPlayerBuild()
    {
        uScriptAct_Assertion node = new uScriptAct_Assertion();
        // A false condition still raises Out, and nothing is logged in this host.
        node.In(false, "p:", new object[] { "x" }, null);
        Assert.True(node.Out);
        Assert.Empty(Debug.Messages);
    }

    [Fact]
    public void GameObjectAndTransformBasics()
    {
        GameObject parent = new GameObject("Parent");
        GameObject child = new GameObject("Child");
        child.transform.SetParent(parent.transform, false);
        parent.transform.position = new Vector3(10, 0, 0);
        child.transform.localPosition = new Vector3(1, 0, 0);

        uScriptCon_HasParent hasParent = new uScriptCon_HasParent();
        hasParent.In(child);
        Assert.True(hasParent.True);
        hasParent.In(parent);
        Assert.True(hasParent.False);

        uScriptAct_GetGameObjectPosition position = new uScriptAct_GetGameObjectPosition();
        // The child sits at local x 1 under a parent at x 10, so Self gives 1 and World gives 11.
        position.In(child, out Vector3 local, Space.Self);
        position.In(child, out Vector3 world, Space.World);
        Near(new Vector3(1, 0, 0), local);
        Near(new Vector3(11, 0, 0), world);

        parent.transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
        uScriptAct_GetGameObjectRotation rotation = new uScriptAct_GetGameObjectRotation();
        rotation.In(child, out Quaternion worldRotation, Space.World);
        // The child has no rotation of its own and inherits the parent's 90 degrees about up,
        // which is (0, sin 45°, 0, cos 45°); Unity's quaternion == tolerates small rounding.
        Assert.True(worldRotation == new Quaternion(0, 0.7071068f, 0, 0.7071068f));

        parent.transform.rotation = Quaternion.identity;
        parent.transform.localScale = new Vector3(2, 2, 2);
        uScriptAct_ApplyTransformTransformation apply = new uScriptAct_ApplyTransformTransformation();
        // The parent now has position (10,0,0), no rotation and scale 2. As a point, (1,0,0) is
        // scaled to 2 and moved to 12; as a vector it is only scaled to 2; with both flags false
        // only rotation applies and it stays 1.
        apply.In(parent.transform, new Vector3(1, 0, 0), false, true, true, out Vector3 point);
        apply.In(parent.transform, new Vector3(1, 0, 0), false, false, true, out Vector3 vector);
        apply.In(parent.transform, new Vector3(1, 0, 0), false, false, false, out Vector3 direction);
        // The inverse of the point case takes (12,0,0) back through (12 - 10) / 2 = 1.
        apply.In(parent.transform, new Vector3(12, 0, 0), true, true, true, out Vector3 inverse);
        Near(new Vector3(12, 0, 0), point);
        Near(new Vector3(2, 0, 0), vector);
        Near(new Vector3(1, 0, 0), direction);
        Near(new Vector3(1, 0, 0), inverse);

        new uScriptAct_FindGameObject().In("Child", out GameObject found);
        Assert.Same(child, found);
        child.layer = 8;
        new uScriptAct_GetLayer().In(child, out LayerMask mask);
        // Layer 8 becomes the mask 1 << 8 = 256.
        Assert.Equal(256, mask.value);

        // A destroy with delay 0 is deferred to the frame loop, so the object is still alive until
        // Tick runs; Unity's == then reports the destroyed object as null, and a lookup by name no
        // longer finds it.
        new uScriptAct_DestroyObject().In(child, 0f);
        Assert.False(child == null);
        Tick();
        Assert.True(child == null);
        new uScriptAct_FindGameObject().In("Child", out GameObject gone);
        Assert.True(gone == null);
    }
}
