// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Transform and MonoBehaviour:
// a flat live scene of GameObjects; a destroyed object leaves the scene and compares equal to null, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destruction takes effect at once here; Unity destroys at the end of the current frame,
        /// so there == null stays false until then.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is null) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                GameObject.scene.Remove(go);
                foreach (Component c in go.components) c.destroyed = true;
            }
        }

        //What Destroy(obj, t) keeps until its time; the player destroys it in the first frame after.
        public static List<KeyValuePair<Object, System.DateTime>> delayed = new List<KeyValuePair<Object, System.DateTime>>();

        /// <summary>
        /// This is timed by the wall clock; Unity counts game time.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            delayed.Add(new KeyValuePair<Object, System.DateTime>(obj, System.DateTime.Now.AddSeconds(t)));
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.destroyed;
            bool yNull = y is null || y.destroyed;
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        //The live scene, in the order the objects were made.
        public static List<GameObject> scene = new List<GameObject>();

        internal List<Component> components = new List<Component>();
        public bool isStatic;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T) return (T)c;
            return null;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in scene)
                if (go.name == name) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        /// <summary>
        /// This sums the angles, while Unity composes rotations, so turns about several axes can
        /// differ.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            eulerAngles += eulers;
        }
    }

    public class MonoBehaviour : Component
    {
    }
}
