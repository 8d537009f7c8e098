/*
 * Exercises memory stream nodes and components, a mesh exporter that colours vertices by world
 * height, and water displacement driven by a top-down orthographic camera. The stream test writes
 * through a flush node into a byte array, then reads it back through reader nodes that share one
 * GameObject. The displacement tests build a camera, water meshes and a mapping component with
 * static helpers, then check the results after Tick calls.
 */
using UnityEngine;
using Xunit;

public class WaterTests : NodeTest
{
    [Fact]
    public void MemoryStreamNodesWriteFlushOpenReadAndClose()
    {
        GameObject go = new GameObject("Streams");
        uScriptAct_MemoryStreamWriterFlush flush = new uScriptAct_MemoryStreamWriterFlush();
        flush.SetParent(go);
        // With no GameObject, the flush node yields an empty array and still fires Out. The last
        // step compares against this same array by reference.
        flush.In(null, out object empty);
        Assert.Empty((byte[])empty);
        Assert.True(flush.Out);
        // The flush call has left a MemoryStreamWriter on go, which the test then writes through
        // directly.
        MemoryStreamWriter writer = go.GetComponent<MemoryStreamWriter>();
        writer.WriteInt(7);
        writer.WriteFloat(1.5f);
        flush.In(go, out object data);
        // The expected bytes are the int 7 and then the float 1.5, each four bytes little-endian.
        Assert.Equal(new byte[] { 7, 0, 0, 0, 0, 0, 0xC0, 0x3F }, (byte[])data);
        Assert.True(writer.FlushedToData);

        uScriptAct_MemoryStreamReaderOpen open = new uScriptAct_MemoryStreamReaderOpen();
        // Opening puts a MemoryStreamReader on the same object, reading the flushed bytes.
        open.In(go, data);
        MemoryStreamReader reader = go.GetComponent<MemoryStreamReader>();
        reader.ReadInt(out int i);
        reader.ReadFloat(out float f);
        Assert.Equal((7, 1.5f), (i, f));
        // Reading exactly the eight written bytes reaches the end of the stream.
        Assert.True(reader.EndOfStream);
        // Closing and reopening starts reading again at the first byte, so 7 comes back.
        new uScriptAct_MemoryStreamReaderClose().In(go);
        open.In(go, data);
        reader.ReadInt(out i);
        Assert.Equal(7, i);

        writer.WriteInt(1);
        // After the writer is closed, the pending int is not returned, and the flush yields the
        // very array given for a null target.
        new uScriptAct_MemoryStreamWriterClose().In(go);
        flush.In(go, out object afterClose);
        Assert.Same(empty, afterClose);
    }

    [Fact]
    public void MemoryStreamReaderEdgeCases()
    {
        MemoryStreamReader reader = new GameObject("R").AddComponent<MemoryStreamReader>();
        // The first four bytes form the float 2 little-endian, and the last two are too few for
        // another value.
        byte[] data = { 0, 0, 0, 0x40, 1, 2 };
        reader.OpenStream(data);
        Assert.False(reader.CanRead);
        // Only x can be read, so the other components come back as the identity values 0, 0 and 1.
        reader.ReadQuaternion(out Quaternion q);
        Assert.Equal((2f, 0f, 0f, 1f), (q.x, q.y, q.z, q.w));
        // With two bytes left, the int read yields 0.
        reader.ReadInt(out int i);
        Assert.Equal(0, i);
        // ResetRead rewinds, so the colour reads the same float into r, with alpha 1.
        reader.ResetRead();
        reader.ReadColor(out Color c);
        Assert.Equal(new Color(2f, 0f, 0f, 1f), c);

        // Data that is not a byte array gives zero values and a stream at its end.
        reader.OpenStream("not bytes");
        reader.ReadVector3(out Vector3 v);
        reader.ReadInt(out i);
        Assert.Equal((Vector3.zero, 0), (v, i));
        Assert.True(reader.EndOfStream);
    }

    [Fact]
    public void HeightColorExporterColoursByWorldHeight()
    {
        GameObject go = new GameObject("Quad");
        // Shifting the object down by 5 puts the local heights 5 and 15 at world heights 0 and 10.
        go.transform.position = new Vector3(0f, -5f, 0f);
        MeshExporterHeightColor exporter = go.AddComponent<MeshExporterHeightColor>();
        Mesh quad = new Mesh();
        quad.vertices = new[] { new Vector3(0, 5, 0), new Vector3(1, 5, 0), new Vector3(0, 15, 0), new Vector3(1, 15, 0) };
        quad.normals = new[] { Vector3.back, Vector3.back, Vector3.back, Vector3.back };
        quad.uv = new[] { Vector2.zero, Vector2.right, Vector2.up, Vector2.one };
        quad.triangles = new[] { 0, 1, 2, 2, 1, 3 };
        MeshFilter filter = go.GetComponent<MeshFilter>();
        filter.sharedMesh = quad;
        // With a max y of 10, world heights 0 and 10 land at the gradient's ends, black and white.
        exporter.heightVertexColorMaxY = 10f;
        exporter.heightVertexColorGradient = new Gradient();
        exporter.heightVertexColorGradient.SetKeys(
            new[] { new GradientColorKey(Color.black, 0f), new GradientColorKey(Color.white, 1f) },
            new[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) });
        // With this off, post-processing leaves the original shared mesh on the filter.
        exporter.applyExportedMeshToOwner = false;

        Mesh smooth = exporter.OnPrepareForExport();
        Assert.Equal(new[] { Color.black, Color.black, Color.white, Color.white }, smooth.colors);
        exporter.OnPostProcessExportedAsset(smooth);
        Assert.Same(quad, filter.sharedMesh);

        // Flat shading gives each triangle its own three vertices, coloured by the mean of its
        // corners. Triangle 0,1,2 averages (0+0+10)/3, giving 1/3 grey, and triangle 2,1,3
        // averages 20/3, giving 2/3 grey.
        exporter.flatShadingWithVertexColor = true;
        Mesh flat = exporter.OnPrepareForExport();
        Assert.Equal(6, flat.vertexCount);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, flat.triangles);
        Color third = new Color(1f / 3f, 1f / 3f, 1f / 3f, 1f), twoThirds = new Color(2f / 3f, 2f / 3f, 2f / 3f, 1f);
        Assert.Equal(new[] { third, third, third, twoThirds, twoThirds, twoThirds }, flat.colors);

        exporter.applyExportedMeshToOwner = true;
        exporter.OnPostProcessExportedAsset(flat);
        Assert.Same(flat, filter.sharedMesh);
    }

    /// <summary>
    /// An orthographic camera 10 units above (100, 100), pitched 90 degrees on x so it looks
    /// straight down.
    /// </summary>
    static Camera MapCamera()
    {
        GameObject go = new GameObject("MapCamera");
        go.transform.position = new Vector3(100f, 10f, 100f);
        go.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        Camera cam = go.AddComponent<Camera>();
        cam.orthographic = true;
        return cam;
    }

    /// <summary>
    /// Two vertices 20 units apart on local x, with the object at (100, 0, 100), so only the first
    /// lies under the camera centre.
    /// </summary>
    static Mesh Water(string name, Material material)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(100f, 0f, 100f);
        Mesh mesh = new Mesh();
        mesh.vertices = new[] { Vector3.zero, new Vector3(20f, 0f, 0f) };
        go.AddComponent<MeshFilter>().sharedMesh = mesh;
        go.AddComponent<MeshRenderer>().sharedMaterial = material;
        return mesh;
    }

    /// <summary>
    /// The component is added to an inactive object so all fields are set before SetActive(true)
    /// runs Awake and OnEnable. Water objects are looked up by name.
    /// </summary>
    static LowPolyWaterDisplacementMapping Mapping(Camera cam, bool inScript, Projector projector, params string[] waters)
    {
        GameObject go = new GameObject("Mapping");
        go.SetActive(false);
        LowPolyWaterDisplacementMapping map = go.AddComponent<LowPolyWaterDisplacementMapping>();
        map.mapCamera = cam;
        map.meshObjects = System.Array.ConvertAll(waters, GameObject.Find);
        map.runDisplacementInScript = inScript;
        map.projectorForMesh = projector;
        map.displacementScale = 2f;
        map.displacementBounds = new Bounds(new Vector3(0f, 0f, 10f), new Vector3(8f, 8f, 4f));
        go.SetActive(true);
        return map;
    }

    [Fact]
    public void WaterDisplacementOnCpuSinksVerticesInsideTheBounds()
    {
        Camera cam = MapCamera();
        Mesh mesh = Water("Water", null);
        // The mesh sits on a child of the listed object, offset from it.
        GameObject pool = new GameObject("Pool");
        pool.transform.position = new Vector3(-10f, 0f, 0f);
        // SetParent keeps the world position, so the mesh stays at (100, 0, 100) while the listed
        // Pool sits 110 units away on x.
        GameObject.Find("Water").transform.SetParent(pool.transform);
        LowPolyWaterDisplacementMapping mapping = Mapping(cam, true, null, "Pool");
        Texture2D map = new Texture2D(128, 128);
        // Red 0.5 at the centre pixel, times displacementScale 2, sinks the vertex under it by 1,
        // and the second vertex stays at 0.
        map.SetPixel(64, 64, new Color(0.5f, 0f, 0f, 1f));
        Graphics.Blit(map, cam.targetTexture);
        Tick();
        Assert.Equal(new[] { -1f, 0f }, System.Array.ConvertAll(mesh.vertices, v => v.y));

        // With the time scale at zero, the whiter map is not applied, so the vertex holds at -1.
        Time.timeScale = 0f;
        map.SetPixel(64, 64, Color.white);
        Graphics.Blit(map, cam.targetTexture);
        Tick();
        Assert.Equal(-1f, mesh.vertices[0].y);

        // Disabling restores the original heights at once, without a Tick.
        mapping.enabled = false;
        Assert.Equal(0f, mesh.vertices[0].y);
    }

    [Fact]
    public void WaterDisplacementOnGpuFeedsMaterialsAndBuildsTheProjectorMesh()
    {
        Camera cam = MapCamera();
        // Only the LowPolyWater/Flat material is expected to receive the map, and the Standard one
        // is left alone.
        Material water = new Material(Shader.Find("LowPolyWater/Flat")), other = new Material(Shader.Find("Standard"));
        Water("Water", water);
        Water("Other", other);
        Projector projector = new GameObject("Projector").AddComponent<Projector>();
        projector.material = new Material(Shader.Find("Projector"));
        projector.material.SetFloat("_Scale_", 2f);
        LowPolyWaterDisplacementMapping mapping = Mapping(cam, false, projector, "Water", "Other");
        Tick();

        Assert.Same(cam.targetTexture, water.GetTexture("_DisplacementMap"));
        // Projection times world-to-camera maps world positions into the map camera's clip space.
        Assert.Equal(cam.projectionMatrix * cam.worldToCameraMatrix, water.GetMatrix("_DisplacementCam"));
        Assert.Null(other.GetTexture("_DisplacementMap"));
        Assert.True(projector.material.IsKeywordEnabled("LPW_PROJECTOR"));
        Assert.Same(cam.targetTexture, projector.material.GetTexture("_DisplacementMap"));
        // A mesh built under the camera for the projector is expected, and it is gone after
        // disabling plus one Tick.
        Assert.NotNull(cam.GetComponentInChildren<MeshFilter>().sharedMesh);

        mapping.enabled = false;
        Tick();
        Assert.Null(cam.GetComponentInChildren<MeshFilter>());
    }
}
