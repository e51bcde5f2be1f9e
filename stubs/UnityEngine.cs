// Stand-in for the Unity engine, which is not on these machines: only the members that the game's
// scripts call, written from those callers so that the scripts build and run. Engine.cs beside it
// plays the engine's own part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
  [AttributeUsage(AttributeTargets.Field)]
  public sealed class SerializeField : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class CreateAssetMenuAttribute : Attribute
  {
    public string fileName { get; set; }
    public string menuName { get; set; }
  }

  public class Object
  {
    public string name { get; set; }

    /// <summary>
    /// Makes a scene copy of the original, named after it with "(Clone)", at the position.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
      var copy = new GameObject(original.name + "(Clone)");
      copy.transform.position = position;
      Engine.Instantiated.Add(copy);
      return copy;
    }
  }

  public class GameObject : Object
  {
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
      this.name = name;
      activeSelf = true;
      transform = AddComponent<Transform>();
      Engine.objects.Add(this);
    }

    public Transform transform { get; }

    public bool activeSelf { get; private set; }

    public void SetActive(bool value)
    {
      activeSelf = value;
    }

    /// <summary>
    /// Adds the component; a behaviour on an active object wakes and is enabled at once.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
      var component = new T { gameObject = this };
      components.Add(component);
      if (activeSelf && component is MonoBehaviour)
      {
        Engine.Call(component, "Awake");
        Engine.Call(component, "OnEnable");
      }
      return component;
    }
  }

  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;
  }

  public class Transform : Component
  {
    public Vector3 position { get; set; }
  }

  public class Behaviour : Component
  {
    public bool enabled { get; set; } = true;
  }

  public class MonoBehaviour : Behaviour
  {
    /// <summary>
    /// Runs the routine up to its first yield at once; frames resume it after that.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
      if (routine.MoveNext())
      {
        Engine.coroutines.Add(routine);
      }
    }
  }

  public class ScriptableObject : Object
  {
    public static T CreateInstance<T>() where T : ScriptableObject, new()
    {
      return new T();
    }
  }

  public class AudioSource : Behaviour
  {
    public bool isPlaying { get; private set; }

    public void Play()
    {
      isPlaying = true;
    }

    public void Stop()
    {
      isPlaying = false;
    }
  }

  public struct Vector3
  {
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }
  }

  public struct Quaternion
  {
    public static Quaternion identity => new Quaternion();
  }

  public struct Color
  {
    public float r, g, b, a;

    public Color(float r, float g, float b)
    {
      this.r = r;
      this.g = g;
      this.b = b;
      a = 1f;
    }
  }

  public static class Time
  {
    /// <summary>
    /// Length of the frame being played, in seconds.
    /// </summary>
    public static float deltaTime { get; internal set; }

    public static float realtimeSinceStartup { get; internal set; }
  }

  public static class Mathf
  {
    /// <summary>
    /// Rounds to the nearest whole number, halves to the even one.
    /// </summary>
    public static int RoundToInt(float f)
    {
      return (int)Math.Round(f);
    }
  }

  public class WaitForSecondsRealtime
  {
    readonly float until;

    public WaitForSecondsRealtime(float time)
    {
      until = Time.realtimeSinceStartup + time;
    }

    public bool keepWaiting => Time.realtimeSinceStartup < until;
  }

  public static class JsonUtility
  {
    /// <summary>
    /// Fills the public and [SerializeField] fields that the JSON names; enums are numbers.
    /// </summary>
    public static void FromJsonOverwrite(string json, object objectToOverwrite)
    {
      var options = new JsonSerializerOptions { IncludeFields = true };
      using (var document = JsonDocument.Parse(json))
      {
        foreach (var field in objectToOverwrite.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
          if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && document.RootElement.TryGetProperty(field.Name, out var value))
          {
            field.SetValue(objectToOverwrite, value.Deserialize(field.FieldType, options));
          }
        }
      }
    }
  }
}
