/*
 * Exercises uScript nodes that read or drive NGUI state. Each test builds GameObjects and
 * components in code, sets static screen, platform or UICamera fields, calls a node's entry method
 * and asserts on its out parameters and output flags. Add and Widget create named objects carrying
 * a component, optionally parented. UiCamera sets an 800x600 screen and an orthographic layer-5
 * camera, and is called first wherever a node needs a camera or screen-space hit. Static fields
 * set early in a test stay set for its later steps, so the order of steps within a test matters.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class NguiTests : NodeTest
{
    /// <summary>
    /// SetParent with false keeps the new object's zero local transform, so a child sits at its
    /// parent's origin rather than keeping a world position.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The widgets come out centred on their object's origin: the 100x50 widget in WidgetReads has
    /// corners at ±50 and ±25.
    /// </summary>
    static UIWidget Widget(string name, int w, int h, Transform parent = null)
    {
        UIWidget widget = Add<UIWidget>(name, parent);
        widget.width = w;
        widget.height = h;
        return widget;
    }

    /// <summary>An orthographic UI camera for layer 5 on an 800x600 screen: world (0,0,0) is screen (400,300), one unit a pixel.</summary>
    static UICamera UiCamera()
    {
        Screen.width = 800;
        Screen.height = 600;
        Camera cam = Add<Camera>("UICam");
        // Sits at z=-10 looking along +z, so widgets at z=0 are in front of it.
        cam.transform.position = new Vector3(0, 0, -10);
        cam.orthographic = true;
        // Half of the 600-pixel screen height, which is what makes one world unit equal one pixel.
        cam.orthographicSize = 300;
        // Only bit 5 is set; the layer lookup finds this camera for a layer-5 object and nothing
        // for layer 8.
        cam.cullingMask = 1 << 5;
        return cam.gameObject.AddComponent<UICamera>();
    }

    [Fact]
    public void ScreenScaling()
    {
        uScriptAct_NGUI_AdjustPixelValueByDPI dpi = new uScriptAct_NGUI_AdjustPixelValueByDPI();
        Screen.dpi = 320;
        // The three asserts fix the results for an input of 100: 30 at 320 dpi, 60 at zero dpi on
        // the starting platform, and 100 once the platform is a Windows player.
        dpi.In(100, out float v320);
        Screen.dpi = 0;
        dpi.In(100, out float vAndroid);
        Application.platform = RuntimePlatform.WindowsPlayer;
        dpi.In(100, out float vDesktop);
        Assert.Equal(30f, v320, 4);
        Assert.Equal(60f, vAndroid, 4);
        Assert.Equal(100f, vDesktop, 4);
        Assert.True(dpi.Out);

        uScriptAct_NGUI_Get_PixelSizeAdjustment size = new uScriptAct_NGUI_Get_PixelSizeAdjustment();
        Screen.height = 1440;
        // With no UIRoot in the scene, the adjustment is 1 and the height is the raw screen
        // height.
        size.In(new GameObject("NoRoot"), out float adj, out float height);
        Assert.Equal((1f, 1440f), (adj, height));
        UIRoot root = Add<UIRoot>("Root");
        root.scalingStyle = UIRoot.Scaling.FixedSize;
        size.In(new GameObject("Elsewhere"), out adj, out height); // the only root, though not an ancestor
        // FixedSize against a 1440-pixel screen gives half: 0.5 and 720.
        Assert.Equal((0.5f, 720f), (adj, height));
        root.scalingStyle = UIRoot.Scaling.PixelPerfect;
        size.In(root.gameObject, out adj, out height);
        Assert.Equal((1f, 1440f), (adj, height));
        // At 2000 pixels PixelPerfect no longer gives 1, and the height is the screen height times
        // the adjustment: 2000 × 0.768 = 1536.
        Screen.height = 2000;
        size.In(root.gameObject, out adj, out height);
        Assert.Equal(0.768f, adj, 4);
        Assert.Equal(1536f, height);
        // A null object falls back to 1 and the raw height even though a root exists.
        size.In(null, out adj, out height);
        Assert.Equal((1f, 2000f), (adj, height));
    }

    [Fact]
    public void InputStateAndCameraLookup()
    {
        uScriptAct_NGUI_Get_CurrentTouchInfo touch = new uScriptAct_NGUI_Get_CurrentTouchInfo();
        uScriptAct_NGUI_Get_InputObjects objects = new uScriptAct_NGUI_Get_InputObjects();
        // Before any touch is set, the id reads -100.
        touch.In(out Vector2 pos, out Vector2 delta, out Vector2 total, out int id);
        Assert.Equal(-100, id);
        GameObject w = new GameObject("W"), h = new GameObject("H"), s = new GameObject("S");
        // The node copies pos, delta, totalDelta and the id from UICamera's static current touch.
        UICamera.currentTouch = new UICamera.MouseOrTouch { pos = new Vector2(10, 20), delta = new Vector2(1, 2), totalDelta = new Vector2(5, 6), pressed = w };
        UICamera.currentTouchID = 0;
        UICamera.hoveredObject = h;
        UICamera.selectedObject = s;
        touch.In(out pos, out delta, out total, out id);
        Assert.Equal((new Vector2(10, 20), new Vector2(1, 2), new Vector2(5, 6), 0), (pos, delta, total, id));
        // Hover and selection come from UICamera statics, and pressed from the current touch's
        // pressed object.
        objects.In(out GameObject hover, out GameObject selection, out GameObject pressed);
        Assert.Same(h, hover);
        Assert.Same(s, selection);
        Assert.Same(w, pressed);
        // Once the pressed object is also the fall-through object, pressed reads as null.
        UICamera.fallThrough = w;
        objects.In(out hover, out selection, out pressed);
        Assert.Null(pressed);

        uScriptAct_NGUI_FakeInputEvents fake = new uScriptAct_NGUI_FakeInputEvents();
        // The faked click raises Out and leaves UICamera.hoveredObject on h.
        fake.OnClick(h, true);
        Assert.True(fake.Out);
        Assert.Same(h, UICamera.hoveredObject);

        // The lookup needs a camera whose culling mask covers the target's layer.
        UICamera uiCam = UiCamera();
        GameObject target = new GameObject("T") { layer = 5 };
        uScriptAct_NGUI_Get_CameraForObjectLayer find = new uScriptAct_NGUI_Get_CameraForObjectLayer();
        find.In(target, out GameObject camObj, out Transform camTransform, out Camera cam);
        Assert.Same(uiCam.gameObject, camObj);
        Assert.Same(uiCam.transform, camTransform);
        Assert.Same(uiCam.GetComponent<Camera>(), cam);
        // Layer 8 is outside the mask, so all three outputs come back null.
        target.layer = 8;
        find.In(target, out camObj, out camTransform, out cam);
        Assert.True(camObj == null && camTransform == null && cam == null);
    }

    [Fact]
    public void Occlusion()
    {
        UiCamera();
        // Both widgets sit at the origin. B is larger and at depth 5 over A's 1, so with colliders
        // on both, B covers A.
        UIWidget a = Widget("A", 100, 100), b = Widget("B", 200, 200);
        a.gameObject.layer = b.gameObject.layer = 5;
        a.depth = 1;
        b.depth = 5;
        a.gameObject.AddComponent<BoxCollider>();
        b.gameObject.AddComponent<BoxCollider>();
        uScriptCon_NGUI_IsWidgetObscured node = new uScriptCon_NGUI_IsWidgetObscured();
        node.In(a.gameObject);
        Assert.True(node.True);
        // With B inactive, nothing lies over A.
        b.gameObject.SetActive(false);
        node.In(a.gameObject);
        Assert.True(node.False);
        // A 100-wide widget centred at x=-405 has its centre past the screen's left edge at -400,
        // and the node answers True again.
        a.transform.position = new Vector3(-405, 0, 0);
        node.In(a.gameObject);
        Assert.True(node.True);
        // Null input takes the False path.
        node.In(null);
        Assert.True(node.False);
    }

    [Fact]
    public void KeyNavigation()
    {
        UIKeyNavigation a = Add<UIKeyNavigation>("A"), b = Add<UIKeyNavigation>("B"), c = Add<UIKeyNavigation>("C");
        b.gameObject.AddComponent<BoxCollider>();
        c.gameObject.AddComponent<BoxCollider>();
        // B lies to the left of A and C to the right, and both have colliders.
        b.transform.position = new Vector3(-100, 0, 0);
        c.transform.position = new Vector3(100, 10, 0);
        a.onLeft = b.gameObject;
        uScriptAct_NGUI_GetKeyNavigationTargetObject node = new uScriptAct_NGUI_GetKeyNavigationTargetObject();
        // The explicit onLeft link is returned and HasTarget fires.
        node.GetLeft(a.gameObject, out GameObject target);
        Assert.Same(b.gameObject, target);
        Assert.True(node.HasTarget);
        // With an Explicit constraint and no onRight set, nothing is found even though C lies to
        // the right.
        a.constraint = UIKeyNavigation.Constraint.Explicit;
        node.GetRight(a.gameObject, out target);
        Assert.Null(target);
        Assert.True(node.NoTarget);
        // An object without UIKeyNavigation gives null and NoTarget.
        node.GetUp(new GameObject("Plain"), out target);
        Assert.True(target == null && node.NoTarget);
    }

    [Fact]
    public void WidgetReads()
    {
        UILabel label = Add<UILabel>("L");
        label.text = "Hello";
        uScriptAct_NGUI_Get_LabelValue text = new uScriptAct_NGUI_Get_LabelValue();
        text.In(label.gameObject, out string value);
        Assert.Equal("Hello", value);
        // Without a UILabel the value is an empty string, not null.
        text.In(new GameObject("X"), out value);
        Assert.Equal("", value);

        UIWidget w = Widget("W", 100, 50);
        new uScriptAct_NGUI_Get_UIWidgetWidthHeight().In(w.gameObject, out int width, out int height);
        Assert.Equal((100, 50), (width, height));
        uScriptAct_NGUI_Get_UIWidgetDimensions dims = new uScriptAct_NGUI_Get_UIWidgetDimensions();
        // The asserts show screen as left, bottom, right, top, and corners ordered bottom-left,
        // top-left, top-right, bottom-right.
        dims.In(w.gameObject, out Vector4 screen, out Vector3[] corners);
        Assert.Equal(new Vector4(-50, -25, 50, 25), screen);
        Assert.Equal(new[] { new Vector3(-50, -25, 0), new Vector3(-50, 25, 0), new Vector3(50, 25, 0), new Vector3(50, -25, 0) }, corners);
        // A null object gives an empty corners array rather than null.
        dims.In(null, out screen, out corners);
        Assert.Empty(corners);

        uScriptAct_NGUI_Get_UIWidgetVisibility vis = new uScriptAct_NGUI_Get_UIWidgetVisibility();
        vis.In(w.gameObject, out bool visible);
        Assert.True(visible);
        // Alpha zero alone makes the widget read as not visible.
        w.color = new Color(1, 1, 1, 0);
        vis.In(w.gameObject, out visible);
        Assert.False(visible);
    }

    [Fact]
    public void WidgetWrites()
    {
        UIWidget w = Widget("W", 100, 100);
        new uScriptAct_NGUI_Set_UIWidgetWidth().In(w.gameObject, 120);
        Assert.Equal(120, w.width);
        // The width does not go negative: after -5 it reads 2, as asserted below.
        new uScriptAct_NGUI_Set_UIWidgetWidth().In(w.gameObject, -5);
        new uScriptAct_NGUI_Set_UIWidgetHeight().In(w.gameObject, 70);
        new uScriptAct_NGUI_Set_UIWidgetDepth().In(w.gameObject, -3);
        new uScriptAct_NGUI_Set_WidgetColor().In(w.gameObject, new Color(1, 0, 0, 0.5f));
        Assert.Equal((2, 70, -3), (w.width, w.height, w.depth));
        Assert.Equal(new Color(1, 0, 0, 0.5f), w.color);

        UILabel child = Add<UILabel>("Child", w.transform), off = Add<UILabel>("Off", w.transform);
        off.gameObject.SetActive(false);
        // Clears the change flags so the next step shows exactly which widgets get marked.
        w.mChanged = child.mChanged = off.mChanged = false;
        // The null entry is skipped. The widget and its active child are marked, but the inactive
        // child is not.
        new uScriptAct_NGUI_Set_WidgetHasChanged().In(new[] { null, w.gameObject });
        Assert.Equal((true, true, false), (w.mChanged, child.mChanged, off.mChanged));
        // It reaches the same objects, so the inactive child keeps hideIfOffScreen false.
        new uScriptAct_NGUI_Set_WidgetHideIfOffScreen().In(new[] { w.gameObject }, true);
        Assert.True(w.hideIfOffScreen && child.hideIfOffScreen && !off.hideIfOffScreen);

        // The anchors put the child 10 pixels in from each side of the 400-wide parent.
        UIWidget parent = Widget("P", 400, 200), anchored = Widget("C", 50, 50, parent.transform);
        anchored.leftAnchor = new UIRect.AnchorPoint { target = parent.transform, relative = 0, absolute = 10 };
        anchored.rightAnchor = new UIRect.AnchorPoint { target = parent.transform, relative = 1, absolute = -10 };
        // With OnStart, the call leaves the width at 50.
        anchored.updateAnchors = UIRect.AnchorUpdate.OnStart;
        uScriptAct_NGUI_UpdateUIWidgetAnchoring anchoring = new uScriptAct_NGUI_UpdateUIWidgetAnchoring();
        anchoring.In(anchored.gameObject);
        Assert.Equal(50, anchored.width);
        // With OnUpdate the anchors apply: 400 − 10 − 10 = 380 wide, spanning -190 to 190, so the
        // x offset of 30 returns to 0.
        anchored.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
        anchored.transform.localPosition = new Vector3(30, 0, 0);
        anchoring.In(anchored.gameObject);
        Assert.Equal(380, anchored.width);
        Assert.Equal(0f, anchored.transform.localPosition.x, 4);
    }

    [Fact]
    public void LocalizedStrings()
    {
        Localization.instance.Set("HELLO", "Bonjour");
        uScriptAct_NGUI_Get_LocalizedString node = new uScriptAct_NGUI_Get_LocalizedString();
        // A found key is translated, the empty key stays empty and an unknown key comes back as
        // itself; value holds the first result.
        node.In(new[] { "HELLO", "", "MISSING" }, out string value, out string[] values);
        Assert.Equal("Bonjour", value);
        Assert.Equal(new[] { "Bonjour", "", "MISSING" }, values);
        // Null keys give an empty value and an empty array.
        node.In(null, out value, out values);
        Assert.Equal("", value);
        Assert.Empty(values);
    }

    [Fact]
    public void PanelAndScrollView()
    {
        UIPanel panel = Add<UIPanel>("Panel");
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.baseClipRegion = new Vector4(0, 0, 400, 200);
        // Children are named after their x offset, and the loop below parses the name back into
        // localPosition.
        foreach (float x in new[] { -150f, 20f, 160f, 0f }) new GameObject("C" + x).transform.SetParent(panel.transform, false);
        foreach (Transform t in panel.transform) t.localPosition = new Vector3(float.Parse(t.name.Substring(1)), 0, 0);
        // C0 sits exactly at the clip centre but is inactive, so C20 wins over C-150 and C160.
        GameObject.Find("C0").SetActive(false);
        uScriptAct_NGUI_Get_UIPanelCenterMostChild centre = new uScriptAct_NGUI_Get_UIPanelCenterMostChild();
        centre.In(panel.gameObject, null, out GameObject child);
        Assert.Equal("C20", child.name);
        // Without a UIPanel the output is null.
        centre.In(new GameObject("NoPanel"), null, out child);
        Assert.Null(child);

        UIScrollView view = panel.gameObject.AddComponent<UIScrollView>();
        view.currentMomentum = new Vector3(3, 4, 0);
        // The magnitude of (3,4,0) is 5.
        new uScriptAct_NGUI_Get_UIScrollViewMomentum().In(panel.gameObject, out Vector3 momentum, out float magnitude);
        Assert.Equal((new Vector3(3, 4, 0), 5f), (momentum, magnitude));
    }

    [Fact]
    public void TweenControl()
    {
        GameObject obj = new GameObject("Obj");
        TweenTransform t1 = obj.AddComponent<TweenTransform>();
        TweenPosition t2 = obj.AddComponent<TweenPosition>();
        // Only the TweenTransform takes the delay, duration and style; the TweenPosition added
        // second still has duration 1.
        new uScriptAct_NGUI_Set_UITweenerProperties().In(obj, 0.5f, 2f, UITweener.Style.PingPong);
        Assert.Equal((0.5f, 2f, UITweener.Style.PingPong), (t1.delay, t1.duration, t1.style));
        Assert.Equal(1f, t2.duration);

        GameObject b = new GameObject("B"), c = new GameObject("C");
        uScriptAct_NGUI_Set_TweenTransformTargets targets = new uScriptAct_NGUI_Set_TweenTransformTargets();
        // With a null second target, from is left unset.
        targets.In(obj, b, null);
        Assert.Null(t1.from);
        targets.In(obj, b, c);
        Assert.Same(b.transform, t1.from);
        Assert.Same(c.transform, t1.to);

        t1.tweenGroup = 1;
        t2.tweenGroup = 2;
        GameObject kid = new GameObject("Kid");
        kid.transform.SetParent(obj.transform, false);
        TweenPosition t3 = kid.AddComponent<TweenPosition>();
        // This child tweener is inactive.
        kid.SetActive(false);
        foreach (UITweener t in new UITweener[] { t1, t2, t3 })
        {
            // Each tweener plays forwards and is moved half way through.
            t.Play(true);
            t.tweenFactor = 0.5f;
        }
        t1.enabled = false;
        uScriptAct_NGUI_ToggleUITweenersDirection toggle = new uScriptAct_NGUI_ToggleUITweenersDirection();
        // Group 1 reaches only t1, which reverses and is re-enabled; t2 in group 2 keeps moving
        // forward.
        toggle.In(new[] { obj }, 1, false);
        Assert.True(t1.amountPerDelta < 0 && t1.enabled);
        Assert.True(t2.amountPerDelta > 0);
        // With group 0 and the last flag true, all three reverse, including the inactive child's
        // tweener; the null entry is skipped.
        toggle.In(new[] { null, obj }, 0, true);
        Assert.True(t1.amountPerDelta > 0 && t2.amountPerDelta < 0 && t3.amountPerDelta < 0);

        kid.SetActive(true);
        kid.transform.localPosition = new Vector3(5, 0, 0);
        // The child's current local position becomes the tween's start.
        new uScriptAct_NGUI_Set_TweenStartToCurrent().In(kid);
        Assert.Equal(new Vector3(5, 0, 0), t3.from);
    }

    [Fact]
    public void WrapContent()
    {
        UIPanel panel = Add<UIPanel>("Panel");
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        // The clip region is centred at y=-200 and is 300 high.
        panel.baseClipRegion = new Vector4(0, -200, 300, 300);
        panel.gameObject.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
        UIWrapContent wrap = Add<UIWrapContent>("Wrap", panel.transform);
        wrap.cullContent = false;
        for (int i = 0; i < 5; i++) new GameObject("Item" + i).transform.SetParent(wrap.transform, false);
        // The indices are stored as given, and the items are laid out 100 apart, going down from
        // 0.
        new uScriptAct_NGUI_Set_UIWrapContentMinMax().In(wrap.gameObject, -19, 0, true);
        Assert.Equal((-19, 0), (wrap.minIndex, wrap.maxIndex));
        List<float> ys = new List<float>();
        foreach (Transform t in wrap.transform) ys.Add(t.localPosition.y);
        Assert.Equal(new[] { 0f, -100f, -200f, -300f, -400f }, ys);

        List<(int, int)> calls = new List<(int, int)>();
        // Records wrapIndex and realIndex for each item that gets initialised.
        wrap.onInitializeItem = (go, wrapIndex, realIndex) => calls.Add((wrapIndex, realIndex));
        uScriptAct_NGUI_WrapUIWrapContent node = new uScriptAct_NGUI_WrapUIWrapContent();
        // With true, each item is initialised once, wrap index i mapping to real index -i within
        // -19..0, and mFirstTime is cleared.
        node.In(wrap.gameObject, true);
        Assert.Equal(new[] { (0, 0), (1, -1), (2, -2), (3, -3), (4, -4) }, calls);
        Assert.False(wrap.mFirstTime);
        calls.Clear();
        // With false, nothing is re-initialised at this scroll position.
        node.In(wrap.gameObject, false);
        Assert.Empty(calls);
    }

    [Fact]
    public void OwnComponents()
    {
        UICameraAxisInputCursor cursor = Add<UICameraAxisInputCursor>("Cursor");
        uScriptAct_SetAxisInputCursorSensitivity sens = new uScriptAct_SetAxisInputCursorSensitivity();
        // A movement sensitivity of 0.25 is kept, while a scrolling value of -5 is raised to
        // 0.001.
        sens.In(cursor.gameObject, 0.25f, -5f);
        Assert.Equal((0.25f, 0.001f), (cursor.axisSensitivityMovement, cursor.axisSensitivityScrolling));

        UIActivateAtDistanceFromPanel act = Add<UIActivateAtDistanceFromPanel>("Act");
        uScriptAct_ToggleUIActivateAtDistanceFromPanel node = new uScriptAct_ToggleUIActivateAtDistanceFromPanel();
        // Toggling the enabled component disables it and raises only Toggled.
        node.Toggle(act.gameObject);
        Assert.Equal((false, true, false, false), (act.enabled, node.Toggled, node.TurnedOn, node.TurnedOff));
        node.TurnOn(act.gameObject);
        Assert.Equal((true, false, true, false), (act.enabled, node.Toggled, node.TurnedOn, node.TurnedOff));
        node.TurnOff(act.gameObject);
        Assert.Equal((false, false, false, true), (act.enabled, node.Toggled, node.TurnedOn, node.TurnedOff));
        // OnDisable clears the TurnedOff output.
        node.OnDisable();
        Assert.False(node.TurnedOff);
        // Without the component, none of the outputs fire.
        node.Toggle(new GameObject("Plain"));
        Assert.False(node.Toggled || node.TurnedOn || node.TurnedOff);
    }
}
