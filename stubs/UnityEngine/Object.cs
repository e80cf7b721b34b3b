// A stand-in for the Unity engine, written from the scripts' calls: the scene's objects and the
// scripts on them. It is not the engine; it only lets the game's scripts run.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        /// <summary>
        /// Puts a copy of a GameObject, named "name(Clone)", into the loaded scene at a position.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj) {
            obj.destroyed = true;
            if (obj is GameObject gameObject) {
                Engine.scene.Remove(gameObject);
                foreach (Component component in gameObject.components) {
                    component.destroyed = true;
                }
            }
        }

        /// <summary>
        /// A destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b) {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }

        public override bool Equals(object other) {
            return base.Equals(other);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }

    public sealed class GameObject : Object
    {
        public Transform transform = new Transform();

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public Animation animation {
            get { return (Animation)components.Find(component => component is Animation); }
        }

        /// <summary>
        /// The active object of that name in the loaded scene, or null.
        /// </summary>
        public static GameObject Find(string name) {
            return Engine.scene.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        /// <summary>
        /// Creates a component on this object as a scene load does, so its constructor runs now.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Calls the method of that name, public or not, once that many seconds of clock time have
        /// passed, unless this script is destroyed by then.
        /// </summary>
        public void Invoke(string methodName, float time) {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }

        public static void print(object message) {
            Debug.Log(message);
        }
    }

    public struct Vector3
    {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity {
            get { return new Quaternion(); }
        }
    }
}
