// Stand-in for the LowPolyWater asset's script (LPWAsset.LowPolyWaterScript): builds and removes a flat grid mesh.
using System.Collections.Generic;
using UnityEngine;

namespace LPWAsset
{
    /// <summary>The low-poly water component, with the grid generator the displacement mapping calls.</summary>
    public class LowPolyWaterScript : MonoBehaviour
    {
        public enum GridType { Hexagonal = 0, Square = 1, HexagonalLOD = 2, Custom = 3 }

        public class GenerationParams
        {
            public int width, height, maxVerts;
            public float noise, scale, LODLevel, LODPower;
            public bool LOD, enableReflection, enableRefraction, receiveShadows;
        }

        const string GridObjectName = "LowPolyWaterGrid";

        /// <summary>
        /// Builds a flat grid of width x height cells of size scale, centred on root, as child objects with a MeshFilter and
        /// MeshRenderer, its rows split over several children so that none has more than maxVerts vertices. Hexagonal grids
        /// shift every other row by half a cell; noise moves each vertex up or down by up to that amount. The stand-in makes a
        /// grid for every type and leaves customMesh and sun unused (the caller passes null for both).
        /// </summary>
        public static void Generate(GameObject root, Material material, Mesh customMesh, GridType type, GenerationParams p, Light sun)
        {
            int columns = p.width + 1;
            int rowsPerChunk = Mathf.Max(1, p.maxVerts / columns - 1);
            for (int row0 = 0; row0 < p.height; row0 += rowsPerChunk)
            {
                int rows = Mathf.Min(rowsPerChunk, p.height - row0);
                List<Vector3> verts = new List<Vector3>();
                List<int> tris = new List<int>();
                for (int z = row0; z <= row0 + rows; z++)
                {
                    float shift = type != GridType.Square && (z & 1) == 1 ? 0.5f : 0f;
                    for (int x = 0; x <= p.width; x++)
                    {
                        float y = p.noise > 0f ? Random.Range(-p.noise, p.noise) : 0f;
                        verts.Add(new Vector3((x + shift - p.width * 0.5f) * p.scale, y, (z - p.height * 0.5f) * p.scale));
                    }
                }
                for (int z = 0; z < rows; z++)
                {
                    for (int x = 0; x < p.width; x++)
                    {
                        int a = z * columns + x, b = a + columns;
                        tris.AddRange(new[] { a, b, a + 1, a + 1, b, b + 1 });
                    }
                }
                Mesh mesh = new Mesh();
                mesh.vertices = verts.ToArray();
                mesh.triangles = tris.ToArray();
                mesh.RecalculateNormals();
                GameObject grid = new GameObject(GridObjectName);
                grid.transform.SetParent(root.transform, false);
                grid.AddComponent<MeshFilter>().sharedMesh = mesh;
                grid.AddComponent<MeshRenderer>().sharedMaterial = material;
            }
        }

        /// <summary>Removes the grid objects Generate put under root, at once when immediate, else at the end of the frame.</summary>
        public static void CleanUp(GameObject root, bool immediate)
        {
            foreach (Transform child in root.transform)
            {
                if (child.name != GridObjectName) continue;
                if (immediate) DestroyImmediate(child.gameObject);
                else Destroy(child.gameObject);
            }
        }
    }
}
