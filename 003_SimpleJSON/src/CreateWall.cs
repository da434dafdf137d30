using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds a wall from its outline (post: world points in order round one face) and half its
/// thickness (grosor, negative): the outline moved grosor along the face's normal is one face and
/// moved the other way the other one, and the mesh closes the solid between them. The normal is
/// taken over the whole outline, so points in line along an edge do not spoil it. points3D holds
/// the eight corners over the first four outline points where the outline turns (points in line
/// are skipped; the last corner stands in for missing ones), y and z swapped as in CreateConcrete.
/// </summary>
public class CreateWall : MonoBehaviour {

    public List<Vector3> post = new List<Vector3>();
    public float grosor;
    public Points3D points3D;

    /// <summary>
    /// The points3D layer: 2, Wall.
    /// </summary>
    protected virtual int Layer()
    {
        return 2;
    }

    void Start()
    {
        int n = post.Count;
        Vector3 normal = Vector3.zero;
        List<int> corners = new List<int>();
        for (int i = 0; i < n; i++)
        {
            Vector3 a = post[i], b = post[(i + 1) % n];
            normal += new Vector3((a.y - b.y) * (a.z + b.z), (a.z - b.z) * (a.x + b.x), (a.x - b.x) * (a.y + b.y));
            if (Vector3.Cross(a - post[(i + n - 1) % n], b - a).magnitude > 1e-4f)
            {
                corners.Add(i);
            }
        }
        normal = normal.normalized;
        List<Vector3> vertices = new List<Vector3>();
        foreach (Vector3 p in post)
        {
            vertices.Add(p + normal * grosor);
        }
        foreach (Vector3 p in post)
        {
            vertices.Add(p - normal * grosor);
        }
        // The two faces as fans from their first point, then one quad for each side.
        List<int> triangles = new List<int>();
        for (int i = 1; i + 1 < n; i++)
        {
            triangles.AddRange(new[] { 0, i, i + 1, n, n + i + 1, n + i });
        }
        for (int i = 0; i < n; i++)
        {
            int j = (i + 1) % n;
            triangles.AddRange(new[] { i, n + i, n + j, i, n + j, j });
        }
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        mesh.Clear();
        mesh.vertices = vertices.ToArray();
        mesh.triangles = triangles.ToArray();
        mesh.RecalculateNormals();

        Vector3[] c = new Vector3[8];
        for (int k = 0; k < 4; k++)
        {
            int i = corners[k < corners.Count ? k : corners.Count - 1];
            c[k] = vertices[i];
            c[k + 4] = vertices[n + i];
        }
        points3D = new Points3D();
        points3D.layer = Layer();
        points3D.p0 = new Vector3(c[0].x, c[0].z, c[0].y);
        points3D.p1 = new Vector3(c[1].x, c[1].z, c[1].y);
        points3D.p2 = new Vector3(c[2].x, c[2].z, c[2].y);
        points3D.p3 = new Vector3(c[3].x, c[3].z, c[3].y);
        points3D.p4 = new Vector3(c[4].x, c[4].z, c[4].y);
        points3D.p5 = new Vector3(c[5].x, c[5].z, c[5].y);
        points3D.p6 = new Vector3(c[6].x, c[6].z, c[6].y);
        points3D.p7 = new Vector3(c[7].x, c[7].z, c[7].y);
    }
}
