// Stand-in for Unity's Camera, BoxCollider and Physics.Raycast: a perspective camera looking along +z
// from its position, and a ray that hits the nearest live BoxCollider (rotation ignored).
using System;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Component
    {
        public bool orthographic;
        public CameraClearFlags clearFlags;
        public Color backgroundColor;
        public float fieldOfView = 60;
        public int pixelWidth = 1280;
        public int pixelHeight = 720;

        /// <summary>
        /// This stub returns the Camera of the first scene object that has one, whatever its tag,
        /// while Unity returns the enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.scene)
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null) return c;
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float half = pixelHeight / 2f;
            Vector3 direction = new Vector3((position.x - pixelWidth / 2f) / half * tan, (position.y - half) / half * tan, 1);
            return new Ray(transform.position, direction);
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (GameObject go in GameObject.scene)
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null) continue;
                Vector3 p = go.transform.position;
                Vector3 s = go.transform.localScale;
                float t = Enter(ray,
                    new[] { p.x, p.y, p.z },
                    new[] { Math.Abs(box.size.x * s.x) / 2, Math.Abs(box.size.y * s.y) / 2, Math.Abs(box.size.z * s.z) / 2 });
                if (t >= 0 && t < nearest)
                {
                    nearest = t;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        //Where the ray enters the box (slab method), or -1 when it misses.
        static float Enter(Ray ray, float[] center, float[] half)
        {
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            // Because tMin starts at 0, a ray whose origin lies inside a box hits it at distance 0
            // here, while Unity's Raycast does not report colliders the ray starts inside.
            float tMin = 0, tMax = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float lo = center[i] - half[i], hi = center[i] + half[i];
                if (d[i] == 0)
                {
                    if (o[i] < lo || o[i] > hi) return -1;
                    continue;
                }
                float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
                tMin = Math.Max(tMin, Math.Min(t1, t2));
                tMax = Math.Min(tMax, Math.Max(t1, t2));
                if (tMin > tMax) return -1;
            }
            return tMin;
        }
    }
}
