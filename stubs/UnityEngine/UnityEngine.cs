// A plain stand-in for the Unity engine, not Unity itself: only the members that the game's
// scripts, the example and the tests call. The example plays the engine's part with it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2 { public float x, y; }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        // The current scene's objects; the host clears it when it loads another scene.
        public static List<GameObject> scene = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class GUITexture : Behaviour { }

    // A box of one unit on each side around its object's position.
    public class Collider : Component { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    // Every ray here runs along +z, the way the camera looks.
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.scene.SelectMany(o => o.components).OfType<Camera>().FirstOrDefault();

        // Looks along +z: a screen point is the same offset in world units from the camera.
        public Ray ScreenPointToRay(Vector3 point)
        {
            Vector3 p = transform.position;
            return new Ray { origin = new Vector3(p.x + point.x, p.y + point.y, p.z) };
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (GameObject o in GameObject.scene.Where(o => o.active))
                foreach (Collider c in o.components.OfType<Collider>())
                {
                    Vector3 p = o.transform.position, r = ray.origin;
                    float distance = p.z - 0.5f - r.z;
                    if (Math.Abs(p.x - r.x) <= 0.5f && Math.Abs(p.y - r.y) <= 0.5f && distance >= 0 && distance <= nearest)
                    {
                        nearest = distance;
                        hitInfo.collider = c;
                    }
                }
            return hitInfo.collider != null;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Mathf
    {
        // One step of a critically damped spring over Time.deltaTime, solved exactly.
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            float omega = 2 / smoothTime, t = Time.deltaTime, e = (float)Math.Exp(-omega * t);
            float offset = current - target, k = (currentVelocity + omega * offset) * t;
            float result = target + (offset + k) * e;
            currentVelocity = (currentVelocity - omega * k) * e;
            if ((target - current) * (target - result) < 0)
            {
                result = target;
                currentVelocity = 0;
            }
            return result;
        }
    }

    public static class Input
    {
        // Set by the host for the frame of a click.
        public static bool mouseDown;
        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public static class Application
    {
        // The scene asked for; the host loads it.
        public static string levelToLoad;

        public static void LoadLevel(string name) => levelToLoad = name;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
