// Stand-in for Unity, written for this project: game objects, their components and the scripts' base classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Num = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // clones the object with its components, fields copied; its scripts wake at once
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { active = original.active };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var c in original.components)
            {
                var copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                if (copy is MonoBehaviour m) m.awoken = m.started = false;
                clone.components.Add(copy);
            }
            Engine.Wake();
            return clone;
        }

        // removes the object at the end of the frame
        public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            // The transform is not added to components, so GetComponent<Transform>() gives null
            // here, unlike Unity, where it is each object's first component.
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        public void SetActive(bool value) => active = value;

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Num.Quaternion q = Num.Quaternion.Identity;

        public Vector3 position { get; set; }
        public Quaternion rotation { get => new Quaternion(q); set => q = value.q; }
        public Vector3 forward => Turn(0, 0, 1);
        public Vector3 right => Turn(1, 0, 0);
        public Vector3 up => Turn(0, 1, 0);

        // degrees 0..360: x from the forward's height, y from its heading, z from the right's height
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = forward, r = right, u = up;
                return new Vector3(
                    Degrees(Math.Asin(Math.Clamp(-f.y, -1, 1))),
                    Degrees(Math.Atan2(f.x, f.z)),
                    Degrees(Math.Atan2(r.y, u.y)));
            }
            set => q = Quaternion.Euler(value);
        }

        // rotations in local space, as the scripts call them
        public void Rotate(Vector3 eulers) => q = Num.Quaternion.Normalize(q * Quaternion.Euler(eulers));
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        /// <summary>
        /// relativeTo is ignored, so Space.World still turns about local axes here, unlike Unity,
        /// which then turns about world axes.
        /// </summary>
        public void Rotate(float x, float y, float z, Space relativeTo) => Rotate(new Vector3(x, y, z));
        public void Rotate(Vector3 axis, float angle)
        {
            if (axis.magnitude > 0)
                q = Num.Quaternion.Normalize(q * Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.N), angle * Quaternion.Rad));
        }

        // turns the forward toward the point, keeping the world's up
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.magnitude == 0) return;
            d /= d.magnitude;
            q = Quaternion.Euler(new Vector3(Degrees(Math.Asin(-d.y)), Degrees(Math.Atan2(d.x, d.z)), 0));
        }

        Vector3 Turn(float x, float y, float z) => Vector3.From(Num.Vector3.Transform(new Num.Vector3(x, y, z), q));
        static float Degrees(double radians) => (float)((radians / Quaternion.Rad % 360 + 360) % 360);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // runs the routine at once up to its first yield
        public void StartCoroutine(IEnumerator routine) => Engine.Advance(new Engine.Routine { owner = this, steps = routine });
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Light : Behaviour
    {
        public Color color = new Color(1, 1, 1);
    }

    /// <summary>
    /// Camera.main here is the first enabled camera on an active object, whatever its tag, unlike
    /// Unity, which looks for the MainCamera tag.
    /// </summary>
    public class Camera : Behaviour
    {
        // the first enabled camera on an active object
        public static Camera main => Engine.objects.Where(o => o.active).SelectMany(o => o.components).OfType<Camera>().FirstOrDefault(c => c.enabled);
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject { get; }
        internal Collision(GameObject other) { gameObject = other; }
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
    }

    /// <summary>
    /// These values run 0, 1, 2, unlike Unity's flags enum, where FreezePositionX is 2 and
    /// FreezePositionZ is 8.
    /// </summary>
    public enum RigidbodyConstraints { None, FreezePositionX, FreezePositionZ }
}
