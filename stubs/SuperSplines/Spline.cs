// Stand-in for the SuperSplines library's Spline: a path through its nodes' world positions and rotations, with
// straight segments, parameterised 0..1 by arc length and rebuilt from the node list by UpdateSpline.
using System.Collections.Generic;
using UnityEngine;

public partial class Spline : MonoBehaviour
{
    public List<SplineNode> splineNodesArray = new List<SplineNode>();

    readonly List<Vector3> positions = new List<Vector3>();
    readonly List<Quaternion> rotations = new List<Quaternion>();
    readonly List<float> distances = new List<float>();

    /// <summary>The frame of the last UpdateSpline; -1 before the first.</summary>
    public int UpdateFrame { get; private set; } = -1;

    /// <summary>The arc length as of the last update.</summary>
    public float Length { get { return distances.Count > 0 ? distances[distances.Count - 1] : 0f; } }

    void Start()
    {
        UpdateSpline();
    }

    /// <summary>Rebuilds the segments from the live nodes of the list.</summary>
    public void UpdateSpline()
    {
        positions.Clear();
        rotations.Clear();
        distances.Clear();
        foreach (SplineNode node in splineNodesArray)
        {
            if (node == null) continue;
            Vector3 p = node.transform.position;
            distances.Add(positions.Count == 0 ? 0f : distances[distances.Count - 1] + Vector3.Distance(positions[positions.Count - 1], p));
            positions.Add(p);
            rotations.Add(node.transform.rotation);
        }
        UpdateFrame = Time.frameCount;
    }

    public Vector3 GetPositionOnSpline(float param)
    {
        GetPositionAndOrientationOnSpline(param, out Vector3 position, out Quaternion rotation);
        return position;
    }

    public Quaternion GetOrientationOnSpline(float param)
    {
        GetPositionAndOrientationOnSpline(param, out Vector3 position, out Quaternion rotation);
        return rotation;
    }

    /// <summary>The point at that share (clamped to 0..1) of the length, and the rotation blended between the segment's nodes.</summary>
    public void GetPositionAndOrientationOnSpline(float param, out Vector3 position, out Quaternion rotation)
    {
        position = Vector3.zero;
        rotation = Quaternion.identity;
        if (positions.Count == 0) return;
        if (positions.Count == 1 || Length <= 0f)
        {
            position = positions[0];
            rotation = rotations[0];
            return;
        }
        float d = Mathf.Clamp01(param) * Length;
        int i = 1;
        while (i < positions.Count - 1 && distances[i] < d) i++;
        float segment = distances[i] - distances[i - 1];
        float t = segment > 0f ? (d - distances[i - 1]) / segment : 1f;
        position = Vector3.Lerp(positions[i - 1], positions[i], t);
        rotation = Quaternion.Slerp(rotations[i - 1], rotations[i], t);
    }
}
