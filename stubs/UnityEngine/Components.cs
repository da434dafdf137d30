// Plain stand-in for the Unity engine (see Vectors.cs): meshes, renderers, materials, colliders and
// cameras, with only the members the viewer scripts use. Nothing is drawn.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Material : Object
    {
    }

    public class Mesh
    {
        Vector3[] points = new Vector3[0];
        int[] indices = new int[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];

        public Vector3[] vertices
        {
            get { return points; }
            set { points = value; }
        }

        /// <summary>
        /// Each index must name one of the current vertices.
        /// </summary>
        public int[] triangles
        {
            get { return indices; }
            set
            {
                if (value.Any(i => i < 0 || i >= points.Length))
                {
                    throw new ArgumentException("Triangle indices are out of the vertex range.");
                }
                indices = value;
            }
        }

        public void Clear()
        {
            points = new Vector3[0];
            indices = new int[0];
            normals = new Vector3[0];
            uv = new Vector2[0];
        }

        /// <summary>
        /// Each vertex gets the mean direction of the triangles that use it.
        /// </summary>
        public void RecalculateNormals()
        {
            normals = new Vector3[points.Length];
            for (int t = 0; t + 2 < indices.Length; t += 3)
            {
                Vector3 n = Vector3.Cross(points[indices[t + 1]] - points[indices[t]], points[indices[t + 2]] - points[indices[t]]);
                for (int k = 0; k < 3; k++)
                {
                    normals[indices[t + k]] = normals[indices[t + k]] + n;
                }
            }
            normals = normals.Select(n => n.normalized).ToArray();
        }
    }

    public class MeshFilter : Component
    {
        Mesh own;

        /// <summary>
        /// Each filter, copies included, has a mesh of its own.
        /// </summary>
        public Mesh mesh
        {
            get { return own ?? (own = new Mesh()); }
            set { own = value; }
        }
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    /// <summary>
    /// A collider sits at its object's world position, with the object's rotation.
    /// </summary>
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    /// <summary>
    /// Looks along its object's z axis, with y up on the screen. Screen points are in pixels from
    /// the lower left corner; their z is the distance in front of the camera.
    /// </summary>
    public class Camera : Behaviour
    {
        public bool orthographic;
        /// <summary>
        /// Half the view's height in world units, when orthographic.
        /// </summary>
        public float orthographicSize = 5;
        /// <summary>
        /// The view's vertical angle in degrees, when not orthographic.
        /// </summary>
        public float fieldOfView = 60;
        public int pixelWidth = 1920;
        public int pixelHeight = 1080;

        /// <summary>
        /// The first active camera whose object is tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get { return Engine.Scene().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float half = orthographic ? orthographicSize : v.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
            return new Vector3(pixelWidth / 2f + v.x / half * pixelHeight / 2, pixelHeight / 2f + v.y / half * pixelHeight / 2, v.z);
        }
    }
}
