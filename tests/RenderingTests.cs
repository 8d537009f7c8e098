/*
 * Exercises rendering, physics, particle, light and spline nodes by building small GameObject
 * scenes, calling a node's In (or Play, or AddDrawCall) and checking its outputs or the components
 * it touched. Static helpers build the fixtures: At places an object under an optional parent,
 * MeshOf and Triangle build meshes, MeshObject attaches them with a renderer, PooledPrefab
 * registers a particle pool with a new ParticleManager, and MakeSpline turns objects into spline
 * nodes. Many tests also feed null or component-less inputs and expect default outputs rather than
 * exceptions. Some tests set static engine state, such as Camera.onPostRender,
 * Application.platform, the screen size and SystemInfo.graphicsDeviceType, before the nodes read
 * it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

public class RenderingTests : NodeTest
{
    /// <summary>
    /// Unity's Vector3 == compares approximately, so small float error passes. The message shows
    /// both vectors when the check fails.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) { Assert.True(expected == actual, expected + " != " + actual); }

    /// <summary>
    /// Parenting happens before localPosition is set, so the position is relative to the parent.
    /// With no parent it is also the world position.
    /// </summary>
    static GameObject At(string name, Vector3 position, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.transform.localPosition = position;
        return go;
    }

    static Mesh MeshOf(params Vector3[] vertices)
    {
        Mesh mesh = new Mesh();
        mesh.vertices = vertices;
        // Indices 0..n-1 in order, so every three consecutive vertices form one triangle.
        mesh.triangles = Enumerable.Range(0, vertices.Length).ToArray();
        return mesh;
    }

    static Mesh Triangle() { return MeshOf(Vector3.zero, Vector3.up, Vector3.right); }

    static MeshRenderer MeshObject(string name, Vector3 position, Transform parent, Mesh mesh)
    {
        GameObject go = At(name, position, parent);
        go.AddComponent<MeshFilter>().sharedMesh = mesh;
        return go.AddComponent<MeshRenderer>();
    }

    [Fact]
    public void CombineChildMeshesShiftsChildMeshesIntoTheTargetAndBatchingReachesRenderers()
    {
        GameObject root = new GameObject("R");
        // C1 sits at (1,0,0) and C2 at (0,2,0) under C1, so C2's world position is (1,2,0). E has
        // no mesh.
        MeshRenderer c1 = MeshObject("C1", new Vector3(1, 0, 0), root.transform, Triangle());
        MeshRenderer c2 = MeshObject("C2", new Vector3(0, 2, 0), c1.transform, Triangle());
        MeshRenderer empty = MeshObject("E", Vector3.zero, root.transform, null);
        GameObject target = new GameObject("T");
        MeshFilter targetFilter = target.AddComponent<MeshFilter>();

        new uScriptAct_CombineChildMeshes().In(target, root, true, false);
        // Each triangle's vertices (0,0,0), (0,1,0) and (1,0,0) are moved by their object's world
        // position. C1 gives (1,0,0), (1,1,0), (2,0,0) and C2 gives (1,2,0), (1,3,0), (2,2,0),
        // hence the values of v[0], v[2] and v[4].
        Vector3[] v = targetFilter.sharedMesh.vertices;
        Assert.Equal(6, v.Length);
        Near(new Vector3(1, 0, 0), v[0]);
        Near(new Vector3(2, 0, 0), v[2]);
        Near(new Vector3(1, 3, 0), v[4]);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, targetFilter.sharedMesh.triangles);
        // Renderers whose meshes were merged are disabled, while the renderer without a mesh is
        // left enabled.
        Assert.False(c1.enabled || c2.enabled);
        Assert.True(empty.enabled);

        GameObject bare = new GameObject("Bare");
        // A target with no MeshFilter does not get one added.
        new uScriptAct_CombineChildMeshes().In(bare, root, true, false);
        Assert.Null(bare.GetComponent<MeshFilter>());

        // Only renderers that have a mesh join the static batch.
        new uScriptAct_CombineForStaticBatching().In(root);
        Assert.True(c1.isPartOfStaticBatch && c2.isPartOfStaticBatch);
        Assert.False(empty.isPartOfStaticBatch);
    }

    [Fact]
    public void MaterialMeshAndRendererQueriesReadTheirAssets()
    {
        Material material = new Material(Shader.Find("Standard"));
        material.SetColor("_Color", Color.red);
        material.SetFloat("_Glossiness", 0.25f);
        Texture2D tex = new Texture2D(2, 2);
        material.SetTexture("_MainTex", tex);

        uScriptAct_GetMaterialColorProperty color = new uScriptAct_GetMaterialColorProperty();
        // Passing a name returns the value and the id from Shader.PropertyToID. The next call
        // passes an empty name with that id and gets the same color.
        color.In(material, "_Color", out Color red, -1, out int id);
        Assert.Equal(Color.red, red);
        Assert.Equal(Shader.PropertyToID("_Color"), id);
        color.In(material, "", out red, id, out int sameId);
        Assert.Equal(Color.red, red);
        Assert.Equal(id, sameId);
        // A null material gives black and passes the given id through unchanged.
        color.In(null, "_Color", out Color none, 7, out int passed);
        Assert.Equal(Color.black, none);
        Assert.Equal(7, passed);
        new uScriptAct_GetMaterialFloatProperty().In(material, "_Glossiness", out float gloss, -1, out id);
        Assert.Equal(0.25f, gloss);
        new uScriptAct_GetMaterialTextureProperty().In(material, "_MainTex", out Texture main, -1, out id);
        Assert.Same(tex, main);

        uScriptAct_GetMeshBounds meshBounds = new uScriptAct_GetMeshBounds();
        // x runs from -1 to 1, y from 0 to 2 and z from 0 to 4, so the center is (0,1,2) and the
        // size is (2,2,4).
        meshBounds.In(MeshOf(new Vector3(-1, 0, 0), new Vector3(1, 2, 0), new Vector3(0, 0, 4)), out Bounds b);
        Near(new Vector3(0, 1, 2), b.center);
        Near(new Vector3(2, 2, 4), b.size);
        // A null mesh, like an object without a renderer below, gives a default Bounds.
        meshBounds.In(null, out b);
        Assert.Equal(new Bounds(), b);

        Mesh cube = MeshOf(new Vector3(-0.5f, -0.5f, -0.5f), new Vector3(0.5f, 0.5f, 0.5f));
        MeshRenderer renderer = MeshObject("Cube", new Vector3(5, 0, 0), null, cube);
        // The unit cube scaled by 2 at (5,0,0) has world bounds centered at (5,0,0) with size
        // (2,2,2).
        renderer.transform.localScale = Vector3.one * 2f;
        uScriptAct_GetRendererBounds rendererBounds = new uScriptAct_GetRendererBounds();
        rendererBounds.In(renderer.gameObject, out b);
        Near(new Vector3(5, 0, 0), b.center);
        Near(new Vector3(2, 2, 2), b.size);
        rendererBounds.In(new GameObject("NoRenderer"), out b);
        Assert.Equal(new Bounds(), b);

        uScriptAct_GetMeshFilterMesh filterMesh = new uScriptAct_GetMeshFilterMesh();
        // true returns the shared mesh itself. false returns the filter's own copy, which is
        // created once and returned again on later calls.
        filterMesh.In(renderer.gameObject, out Mesh shared, true);
        Assert.Same(cube, shared);
        filterMesh.In(renderer.gameObject, out Mesh own, false);
        Assert.NotSame(cube, own);
        Assert.Equal(2, own.vertexCount);
        filterMesh.In(renderer.gameObject, out Mesh ownAgain, false);
        Assert.Same(own, ownAgain);

        GameObject projector = new GameObject("Projector");
        projector.AddComponent<Projector>().material = material;
        new uScriptAct_GetProjectorMaterial().In(projector, out Material projected);
        Assert.Same(material, projected);
        GameObject sky = new GameObject("Sky");
        sky.AddComponent<Skybox>().material = material;
        new uScriptAct_GetSkyboxMaterial().In(sky, out Material skyMaterial);
        Assert.Same(material, skyMaterial);
        // An object with no Skybox gives null.
        new uScriptAct_GetSkyboxMaterial().In(projector, out skyMaterial);
        Assert.Null(skyMaterial);
    }

    [Fact]
    public void CamerasRenderIntoGivenTexturesAndReadThemBack()
    {
        uScriptAct_CreateRenderTexture create = new uScriptAct_CreateRenderTexture();
        // Here the last two flags give antiAliasing 2 and an already-created texture; with both
        // false, antiAliasing is 1 and the texture is not created. Mipmaps stay off and wrapping
        // is Clamp either way.
        create.In(256, 128, 24, RenderTextureFormat.ARGB32, true, true, out RenderTexture rt);
        Assert.Equal((256, 128, 24, 2), (rt.width, rt.height, rt.depth, rt.antiAliasing));
        Assert.False(rt.useMipMap || rt.autoGenerateMips);
        Assert.Equal(TextureWrapMode.Clamp, rt.wrapMode);
        Assert.True(rt.IsCreated());
        create.In(8, 8, 0, RenderTextureFormat.ARGB32, false, false, out RenderTexture small);
        Assert.Equal(1, small.antiAliasing);
        Assert.False(small.IsCreated());

        GameObject camObject = new GameObject("Cam");
        Camera cam = camObject.AddComponent<Camera>();
        RenderTexture own = new RenderTexture(64, 32, 0, RenderTextureFormat.ARGB32);
        cam.targetTexture = own;
        int renders = 0;
        RenderTexture renderedInto = null;
        Texture2D green = new Texture2D(1, 1);
        green.SetPixel(0, 0, Color.green);
        // The hook counts renders, records which texture was active during each render and fills
        // it green, so the reads below can be checked pixel by pixel.
        Camera.onPostRender = c => { renders++; renderedInto = RenderTexture.active; Graphics.Blit(green, RenderTexture.active); };
        // Forcing a render into a given texture renders once into that texture and afterwards
        // restores the camera's own target.
        new uScriptAct_CameraForceRender().In(camObject, small);
        Assert.Equal(1, renders);
        Assert.Same(small, renderedInto);
        Assert.Same(own, cam.targetTexture);

        RenderTexture before = new RenderTexture(1, 1, 0);
        RenderTexture.active = before;
        uScriptAct_CameraForceRenderToTexture2D toTexture = new uScriptAct_CameraForceRenderToTexture2D();
        // With no texture given, the camera's 64×32 target is used. The read is ARGB32 with one
        // mip level, its far corner is green, and the previously active render texture is
        // restored.
        toTexture.In(camObject, null, out Texture2D read);
        Assert.Equal((64, 32, TextureFormat.ARGB32, 1), (read.width, read.height, read.format, read.mipmapCount));
        Assert.Equal(Color.green, read.GetPixel(63, 31));
        Assert.Same(before, RenderTexture.active);

        // A given texture of another size: the result takes its size and reads inside it.
        toTexture.In(camObject, small, out read);
        Assert.Equal((8, 8), (read.width, read.height));
        Assert.Equal(Color.green, read.GetPixel(7, 7));
        Assert.Empty(Debug.Messages);
        Assert.Same(own, cam.targetTexture);

        cam.targetTexture = null;
        // With neither a camera target nor a given texture, the result is null and no render
        // happens. The count stays at 3 from the three renders above.
        toTexture.In(camObject, null, out read);
        Assert.Null(read);
        Assert.Equal(3, renders);

        GameObject trailObject = new GameObject("Trail");
        TrailRenderer trail = trailObject.AddComponent<TrailRenderer>();
        // Two points are added so the clear has positions to remove.
        trail.AddPosition(Vector3.zero);
        trail.AddPosition(Vector3.one);
        new uScriptAct_ClearTrailRenderer().In(trailObject);
        Assert.Equal(0, trail.positionCount);
    }

    [Fact]
    public void LightNodesReadTheFirstChildWithALight()
    {
        GameObject parent = new GameObject("Lamp");
        // X has no light, so reaching Y's light shows that the node searches past children without
        // one.
        At("X", Vector3.zero, parent.transform);
        Light light = At("Y", Vector3.zero, parent.transform).AddComponent<Light>();
        light.color = Color.red;
        light.intensity = 2.5f;
        new uScriptAct_GetLightColor().In(parent, out Color color);
        new uScriptAct_GetLightIntensity().In(parent, out float intensity);
        Assert.Equal((Color.red, 2.5f), (color, intensity));
        // A null object yields white and zero intensity.
        new uScriptAct_GetLightColor().In(null, out color);
        new uScriptAct_GetLightIntensity().In(null, out intensity);
        Assert.Equal((Color.white, 0f), (color, intensity));
    }

    [Fact]
    public void RigidbodyNodesReadTheBodyAndExplosionsPushIt()
    {
        GameObject body = new GameObject("Body");
        Rigidbody rb = body.AddComponent<Rigidbody>();
        rb.mass = 2.5f;
        rb.isKinematic = true;
        rb.centerOfMass = new Vector3(0, 1, 0);
        rb.inertiaTensor = new Vector3(1, 2, 3);
        body.transform.position = new Vector3(5, 0, 0);
        new uScriptAct_GetRigidbodyMass().In(body, out float mass);
        new uScriptAct_GetRigidbodyKinematic().In(body, out bool kinematic);
        Assert.Equal((2.5f, true), (mass, kinematic));
        uScriptAct_GetRigidbodyCenterOfMass center = new uScriptAct_GetRigidbodyCenterOfMass();
        // The local center of mass (0,1,0) plus the body's position (5,0,0) gives (5,1,0) in world
        // space.
        center.In(body, out Vector3 local, out Vector3 world);
        Near(new Vector3(0, 1, 0), local);
        Near(new Vector3(5, 1, 0), world);
        // The child has no Rigidbody, and the node reports its local position (1,0,0) and its
        // world position (6,0,0).
        center.In(At("Child", new Vector3(1, 0, 0), body.transform), out local, out world);
        Near(new Vector3(1, 0, 0), local);
        Near(new Vector3(6, 0, 0), world);
        uScriptAct_GetRigidbodyInertiaTensor tensor = new uScriptAct_GetRigidbodyInertiaTensor();
        tensor.In(body, out Vector3 inertia, out Quaternion rotation);
        Near(new Vector3(1, 2, 3), inertia);
        // Null input gives a zero tensor and identity rotation, and an object with no body gives
        // zero mass.
        tensor.In(null, out inertia, out rotation);
        Assert.Equal((Vector3.zero, Quaternion.identity), (inertia, rotation));
        new uScriptAct_GetRigidbodyMass().In(new GameObject("NoBody"), out mass);
        Assert.Equal(0f, mass);

        GameObject ball = new GameObject("Ball");
        Rigidbody ballBody = ball.AddComponent<Rigidbody>();
        uScriptAct_AddExplosionForce explode = new uScriptAct_AddExplosionForce();
        // The explosion point lies 1 unit on the negative x side of the ball, so the push is along
        // +x. An impulse of 10 on the default mass of 1 gives a velocity of (10,0,0).
        explode.In(ball, 10f, new Vector3(-1, 0, 0), 0f, 0f, ForceMode.Impulse);
        Near(new Vector3(10, 0, 0), ballBody.velocity);
        // An object without a Rigidbody still fires Out.
        explode.In(new GameObject("NoBody"), 10f, Vector3.zero, 0f, 0f, ForceMode.Impulse);
        Assert.True(explode.Out);
    }

    [Fact]
    public void ColliderConditionsAndSphereDimensions()
    {
        GameObject parent = new GameObject("Parent");
        parent.transform.localScale = new Vector3(1, 3, 1);
        GameObject sphere = At("Sphere", Vector3.zero, parent.transform);
        // The sphere's world scale is (1,3,1) × (1,1,2) = (1,3,2).
        sphere.transform.localScale = new Vector3(1, 1, 2);
        SphereCollider collider = sphere.AddComponent<SphereCollider>();
        collider.center = new Vector3(0, 1, 0);
        GameObject box = new GameObject("Box");
        box.AddComponent<BoxCollider>();
        GameObject meshCollider = new GameObject("Mesh");
        meshCollider.AddComponent<MeshCollider>();

        uScriptCon_HasSphereCollider hasSphere = new uScriptCon_HasSphereCollider();
        uScriptCon_HasBoxCollider hasBox = new uScriptCon_HasBoxCollider();
        uScriptCon_HasMeshCollider hasMesh = new uScriptCon_HasMeshCollider();
        hasSphere.In(sphere);
        hasBox.In(box);
        hasMesh.In(meshCollider);
        Assert.True(hasSphere.True && hasBox.True && hasMesh.True);
        hasSphere.In(box);
        hasBox.In(sphere);
        hasMesh.In(box);
        Assert.True(hasSphere.False && hasBox.False && hasMesh.False);

        uScriptAct_GetSphereColliderDimensions dims = new uScriptAct_GetSphereColliderDimensions();
        dims.In(sphere, out Vector3 center, out float radius, false);
        Near(new Vector3(0, 1, 0), center);
        Assert.Equal(0.5f, radius);
        // With world values, the center (0,1,0) is scaled by the y factor 3 to (0,3,0), and the
        // radius 0.5 is scaled by the largest axis, 3, to 1.5.
        dims.In(sphere, out center, out radius, true);
        Near(new Vector3(0, 3, 0), center);
        Assert.Equal(1.5f, radius, 4);
        // An object without a SphereCollider yields a zero center and radius.
        dims.In(box, out center, out radius, true);
        Assert.Equal((Vector3.zero, 0f), (center, radius));
    }

    [Fact]
    public void BoundsNodesEncapsulateAndExpand()
    {
        Bounds start = new Bounds(Vector3.zero, Vector3.one * 2f);
        // The box spans -1..1 on x. Adding the point x = 3 makes it span -1..3, so the center x is
        // 1 and the size x is 4.
        new uScriptAct_EncapsulateBounds().In(start, new Vector3(3, 0, 0), out Bounds grown);
        Near(new Vector3(1, 0, 0), grown.center);
        Near(new Vector3(4, 2, 2), grown.size);
        // The amount is added to the size, 2 + 1 = 3 on x, and the center is kept. start is a
        // struct passed by value, so it stays unchanged.
        new uScriptAct_ExpandBounds().In(start, new Vector3(1, 0, 0), out Bounds expanded);
        Near(Vector3.zero, expanded.center);
        Near(new Vector3(3, 2, 2), expanded.size);
        Near(new Vector3(2, 2, 2), start.size);
    }

    [Fact]
    public void GizmoNodesAcceptAnythingAndFireOut()
    {
        // Calls with nulls and zero durations must not throw, and each node must still fire Out.
        uScriptAct_Gizmo_DrawCube cube = new uScriptAct_Gizmo_DrawCube();
        cube.SetParent(null);
        cube.AddDrawCall(Vector3.zero, Vector3.one, Color.red, Color.blue, true, 0f, null);
        cube.RemoveDrawCall(Vector3.zero, Vector3.one, Color.red, Color.blue, true, 0f, null);
        cube.OnDisable();
        uScriptAct_Gizmo_DrawMesh mesh = new uScriptAct_Gizmo_DrawMesh();
        mesh.AddDrawCall(null, Color.red, Color.blue, false, 1f, null);
        uScriptAct_Gizmo_DrawLine line = new uScriptAct_Gizmo_DrawLine();
        line.AddDrawCall(Vector3.zero, Vector3.one, Color.red, Color.red, 0f, null);
        uScriptAct_Gizmo_DrawRay ray = new uScriptAct_Gizmo_DrawRay();
        ray.AddDrawCall(Vector3.zero, Vector3.up, Color.red, Color.red, 0f, null);
        uScriptAct_Gizmo_DrawSphere sphere = new uScriptAct_Gizmo_DrawSphere();
        sphere.AddDrawCall(Vector3.zero, 1f, Color.red, Color.red, false, 0f, new GameObject("Owner"));
        Assert.True(cube.Out && mesh.Out && line.Out && ray.Out && sphere.Out);
    }

    [Fact]
    public void AppInfoNodesReportPlatformScreenAndTime()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        new uScriptAct_GetRuntimePlatform().In(out RuntimePlatform platform);
        Assert.Equal(RuntimePlatform.IPhonePlayer, platform);
        Screen.width = 1280;
        Screen.height = 720;
        Screen.currentResolution = new Resolution { width = 1280, height = 720, refreshRate = 60 };
        new uScriptAct_GetScreenResolution().In(out int width, out int height, out int rate);
        Assert.Equal((1280, 720, 60), (width, height, rate));
        uScriptAct_GetSystemDateTime time = new uScriptAct_GetSystemDateTime();
        // Only the year is formatted, so the comparison does not depend on the exact moment of the
        // call.
        time.In(out string local, out string utc, "yyyy");
        Assert.Equal(DateTime.Now.Year.ToString(), local);
        Assert.Equal(DateTime.UtcNow.Year.ToString(), utc);
    }

    [Fact]
    public void ChildCountAndInstantiate()
    {
        GameObject parent = new GameObject("Parent");
        At("A", Vector3.zero, parent.transform);
        At("B", Vector3.zero, parent.transform);
        At("C", Vector3.zero, parent.transform).SetActive(false);
        uScriptAct_GetTransformChildCount count = new uScriptAct_GetTransformChildCount();
        // Counting all children gives 3, counting active ones skips the inactive C and gives 2,
        // and a null transform gives 0.
        count.In(parent.transform, false, out int all);
        count.In(parent.transform, true, out int active);
        count.In(null, true, out int none);
        Assert.Equal((3, 2, 0), (all, active, none));

        GameObject enemy = new GameObject("Enemy");
        uScriptAct_InstantiateGameObject instantiate = new uScriptAct_InstantiateGameObject();
        // With false, the copy keeps the source name, has no parent and sits at the given
        // position. With true, it takes Unity's default "(Clone)" name.
        instantiate.In(enemy, new Vector3(1, 2, 3), Quaternion.identity, false, out GameObject plain);
        Assert.Equal("Enemy", plain.name);
        Assert.NotSame(enemy, plain);
        Assert.Null(plain.transform.parent);
        Near(new Vector3(1, 2, 3), plain.transform.position);
        instantiate.In(enemy, Vector3.zero, Quaternion.identity, true, out GameObject clone);
        Assert.Equal("Enemy(Clone)", clone.name);
        int objects = UnityEngine.Object.FindObjectsOfType<Transform>().Length;
        // A null source yields null and creates no objects, which is checked by counting
        // transforms before and after.
        instantiate.In(null, Vector3.zero, Quaternion.identity, true, out clone);
        Assert.Null(clone);
        Assert.Equal(objects, UnityEngine.Object.FindObjectsOfType<Transform>().Length);
    }

    /// <summary>
    /// Registers a pool of count copies of a new particle prefab with a new manager before
    /// returning the prefab.
    /// </summary>
    static ParticleSystem PooledPrefab(int count)
    {
        ParticleSystem prefab = new GameObject("P").AddComponent<ParticleSystem>();
        ParticleManager manager = new GameObject("PM").AddComponent<ParticleManager>();
        manager.poolSetups.Add(new ParticleManager.PoolSetup { prefab = prefab, count = count });
        Tick();
        return prefab;
    }

    [Fact]
    public void ParticlePoolsHandOutFreeAndDestroyInstances()
    {
        GameObject prefab = PooledPrefab(1).gameObject;
        uScriptAct_GetParticlePooled get = new uScriptAct_GetParticlePooled();
        uScriptAct_FreeParticlePooled free = new uScriptAct_FreeParticlePooled();
        // With false, the instance is handed out active and playing. A pool of one is then
        // exhausted, so the next get yields null.
        get.In(prefab, false, out GameObject instance);
        Assert.NotNull(instance);
        Assert.NotSame(prefab, instance);
        Assert.True(instance.activeInHierarchy && instance.GetComponent<ParticleSystem>().isPlaying);
        get.In(prefab, false, out GameObject exhausted);
        Assert.Null(exhausted);

        instance.GetComponent<ParticleSystem>().Emit(3);
        // Freeing with the prefab itself as the instance, or under an unrelated prefab, does not
        // return the instance, so the pool stays empty.
        free.In(prefab, prefab);
        free.In(new GameObject("Other").AddComponent<ParticleSystem>().gameObject, instance);
        get.In(prefab, false, out exhausted);
        Assert.Null(exhausted);
        // Unmanaged instances (false) are not taken back on their own, and the instance stays
        // active after three ticks.
        Tick(3);
        Assert.True(instance.activeSelf);

        // A matching free deactivates the instance and clears its particles, and the next get
        // hands out the same object.
        free.In(prefab, instance);
        Assert.False(instance.activeSelf);
        Assert.Equal(0, instance.GetComponent<ParticleSystem>().particleCount);
        get.In(prefab, false, out GameObject again);
        Assert.Same(instance, again);

        new uScriptAct_DestroyAllParticlesPooled().In();
        Tick();
        // Unity's overloaded == reports destroyed objects as null. After all pools are destroyed,
        // the prefab yields nothing.
        Assert.True(instance == null);
        get.In(prefab, false, out again);
        Assert.Null(again);
    }

    [Fact]
    public void ManagedParticleInstancesReturnOnceStoppedOrInactive()
    {
        GameObject prefab = PooledPrefab(1).gameObject;
        uScriptAct_GetParticlePooled get = new uScriptAct_GetParticlePooled();
        // With true, the instance stays out while it plays and comes back once it is stopped or
        // deactivated.
        get.In(prefab, true, out GameObject instance);
        Tick();
        get.In(prefab, true, out GameObject none);
        Assert.Null(none);
        instance.GetComponent<ParticleSystem>().Stop();
        Tick();
        get.In(prefab, true, out GameObject again);
        Assert.Same(instance, again);
        instance.SetActive(false);
        Tick();
        get.In(prefab, true, out again);
        Assert.Same(instance, again);
    }

    [Fact]
    public void PoolNodesLeaveTheManagerAloneWithoutDeviceOrParticleSystem()
    {
        uScriptAct_GetParticlePooled get = new uScriptAct_GetParticlePooled();
        // Without a particle system, or with a null prefab, nothing is handed out, and none of
        // these calls creates the manager.
        new uScriptAct_DestroyAllParticlesPooled().In();
        get.In(new GameObject("Plain"), false, out GameObject instance);
        get.In(null, false, out GameObject fromNull);
        Assert.Null(instance ?? fromNull);
        Assert.False(ParticleManager.InstanceExists);

        GameObject prefab = PooledPrefab(1).gameObject;
        // With a Null graphics device type, get yields nothing and free leaves the instance
        // active.
        SystemInfo.graphicsDeviceType = GraphicsDeviceType.Null;
        get.In(prefab, false, out instance);
        Assert.Null(instance);
        SystemInfo.graphicsDeviceType = GraphicsDeviceType.Vulkan;
        get.In(prefab, false, out instance);
        Assert.NotNull(instance);
        SystemInfo.graphicsDeviceType = GraphicsDeviceType.Null;
        new uScriptAct_FreeParticlePooled().In(prefab, instance);
        Assert.True(instance.activeSelf);
    }

    [Fact]
    public void ParticleNodesEmitClearAndReadStartSpeed()
    {
        GameObject fx = new GameObject("FX");
        ParticleSystem ps = fx.AddComponent<ParticleSystem>();
        ParticleSystem.MainModule main = ps.main;
        main.maxParticles = 100;
        GameObject a = At("A", new Vector3(1, 2, 3)), b = At("B", new Vector3(4, 5, 6)), c = At("C", new Vector3(7, 8, 9));
        c.transform.eulerAngles = new Vector3(0, 90, 0);
        GameObject[] positions = { a, b, c };
        ParticleSystem.Particle[] read = new ParticleSystem.Particle[100];
        uScriptAct_EmitParticlesAtPositions emit = new uScriptAct_EmitParticlesAtPositions();
        // Indices 0..2 are inclusive, giving one particle per object, each placed at its object's
        // position and turned to its euler angles (C's (0,90,0)).
        emit.In(fx, positions, 0, 2);
        Assert.Equal(3, ps.GetParticles(read));
        Near(new Vector3(1, 2, 3), read[0].position);
        Near(new Vector3(7, 8, 9), read[2].position);
        Near(new Vector3(0, 90, 0), read[2].rotation3D);
        ps.Clear();
        emit.In(fx, positions, 1, 1);
        Assert.Equal(1, ps.GetParticles(read));
        Near(new Vector3(4, 5, 6), read[0].position);
        // A null list and a start index past the end both emit nothing, leaving the single
        // particle from before.
        emit.In(fx, null, 0, 2);
        emit.In(fx, positions, 3, 5);
        Assert.Equal(1, ps.particleCount);
        // An end of -1 means through the last object, so indices 1 and 2 add two particles for a
        // total of 3.
        emit.In(fx, positions, 1, -1);
        Assert.Equal(3, ps.GetParticles(read));
        Near(new Vector3(7, 8, 9), read[2].position);

        ParticleSystem child = At("Child", Vector3.zero, fx.transform).AddComponent<ParticleSystem>();
        ps.Emit(10);
        child.Emit(5);
        uScriptAct_ClearParticleSystem clear = new uScriptAct_ClearParticleSystem();
        // The child's parent is fx, so this clears fx only. Passing true also clears the child
        // system.
        clear.Play(child.gameObject.transform.parent.gameObject, false);
        Assert.Equal((0, 5), (ps.particleCount, child.particleCount));
        clear.Play(fx, true);
        Assert.Equal(0, child.particleCount);

        uScriptAct_GetParticleStartSpeed speed = new uScriptAct_GetParticleStartSpeed();
        main.startSpeed = 5f;
        speed.In(fx, out float min, out float max);
        Assert.Equal((5f, 5f), (min, max));
        // In curve mode with multiplier 1, the curve's range of 2..8 gives a min of 2 and a max of
        // 8.
        main.startSpeed = new ParticleSystem.MinMaxCurve(1f, AnimationCurve.Linear(0f, 2f, 1f, 8f));
        speed.In(fx, out min, out max);
        Assert.Equal((2f, 8f), (min, max));
        main.startSpeed = new ParticleSystem.MinMaxCurve(3f, 7f);
        speed.In(fx, out min, out max);
        Assert.Equal((3f, 7f), (min, max));
        // An object with no particle system gives zeros.
        speed.In(new GameObject("NoFx"), out min, out max);
        Assert.Equal((0f, 0f), (min, max));
    }

    static Spline MakeSpline(params GameObject[] nodes)
    {
        Spline spline = new GameObject("Spline").AddComponent<Spline>();
        // Each object gets a SplineNode, added to the spline in argument order.
        foreach (GameObject node in nodes) spline.splineNodesArray.Add(node.AddComponent<SplineNode>());
        return spline;
    }

    [Fact]
    public void SplineQueriesFollowTheNodes()
    {
        GameObject a = At("A", Vector3.zero), b = At("B", new Vector3(10, 0, 0));
        b.transform.eulerAngles = new Vector3(0, 90, 0);
        GameObject s = MakeSpline(a, b).gameObject;
        Tick();
        new uScriptAct_GetSplineLength().In(s, out float length);
        // Two nodes 10 apart in a straight line give a length of 10.
        Assert.Equal(10f, length, 4);
        uScriptAct_GetSplineNode node = new uScriptAct_GetSplineNode();
        node.In(s, 1, out GameObject second);
        // Index 2 is past the last node and yields null. A null spline gives an empty array and a
        // count of 0.
        node.In(s, 2, out GameObject past);
        Assert.Same(b, second);
        Assert.Null(past);
        uScriptAct_GetSplineNodes nodes = new uScriptAct_GetSplineNodes();
        nodes.In(s, out GameObject[] all, out int count);
        Assert.Equal(new[] { a, b }, all);
        Assert.Equal(2, count);
        nodes.In(null, out all, out count);
        Assert.Equal(0, all.Length + count);

        uScriptAct_GetSplinePositionAtParam position = new uScriptAct_GetSplinePositionAtParam();
        position.In(s, 0f, out Vector3 p0);
        position.In(s, 1f, out Vector3 p1);
        // Parameter 0.5 is halfway along: the position is (5,0,0), and the rotation lies halfway
        // between the nodes' yaws of 0 and 90, at 45.
        position.In(s, 0.5f, out Vector3 half);
        Near(Vector3.zero, p0);
        Near(new Vector3(10, 0, 0), p1);
        Near(new Vector3(5, 0, 0), half);
        new uScriptAct_GetSplineRotationAtParam().In(s, 0.5f, out Quaternion r);
        Assert.True(Quaternion.Euler(0, 45, 0) == r);
        new uScriptAct_GetSplinePositionRotationAtParam().In(s, 1f, out Vector3 p, out r);
        Near(new Vector3(10, 0, 0), p);
        Assert.True(Quaternion.Euler(0, 90, 0) == r);
    }

    [Fact]
    public void SplineEditsInsertNodesAndActivityFollowsUpdates()
    {
        GameObject a = At("A", Vector3.zero), b = At("B", new Vector3(10, 0, 0));
        Spline spline = MakeSpline(a, b);
        uScriptCon_IsSplineActive active = new uScriptCon_IsSplineActive();
        // The spline reports inactive until the Tick below, active after it, and inactive again
        // once disabled.
        active.In(spline.gameObject);
        Assert.True(active.False);
        Tick();
        active.In(spline.gameObject);
        Assert.True(active.True);
        spline.enabled = false;
        active.In(spline.gameObject);
        Assert.True(active.False);

        GameObject x = At("X", new Vector3(0, 5, 0)), y = At("Y", new Vector3(10, 5, 0)), z = At("Z", new Vector3(20, 0, 0));
        x.AddComponent<SplineNode>();
        y.AddComponent<SplineNode>();
        z.AddComponent<SplineNode>();
        uScriptAct_AddSplineNodes add = new uScriptAct_AddSplineNodes();
        // Insertion starts at index 1. The object without a SplineNode and the null entry are
        // skipped, giving a, x, y, b.
        add.In(spline.gameObject, new[] { x, new GameObject("NotANode"), null, y }, 1, true);
        Assert.Equal(new[] { a, x, y, b }, spline.splineNodesArray.Select(n => n.gameObject));
        // The segments a→x (5), x→y (10) and y→b (5) sum to 20.
        Assert.Equal(20f, spline.Length, 4);
        // -1 appends at the end. With false the length is not updated, so it stays 20 although the
        // segment to z adds 10.
        add.In(spline.gameObject, new[] { z }, -1, false);
        Assert.Same(z, spline.splineNodesArray[4].gameObject);
        Assert.Equal(20f, spline.Length, 4);
    }
}
