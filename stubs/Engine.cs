// Stand-in for the Unity engine's own part, which the example and the tests use in its place: it
// keeps the scene's objects, wires serialized fields as a loaded scene would, and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public static class Engine
  {
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    internal static readonly List<GameObject> objects = new List<GameObject>();
    internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

    /// <summary>
    /// The objects that Instantiate made, in order.
    /// </summary>
    public static readonly List<GameObject> Instantiated = new List<GameObject>();

    /// <summary>
    /// Empties the scene and sets the clocks back to zero.
    /// </summary>
    public static void Reset()
    {
      objects.Clear();
      coroutines.Clear();
      Instantiated.Clear();
      Time.deltaTime = 0f;
      Time.realtimeSinceStartup = 0f;
    }

    public static void SetField(object target, string field, object value)
    {
      target.GetType().GetField(field, Members).SetValue(target, value);
    }

    /// <summary>
    /// Plays one frame of the given length: Update on each enabled behaviour of an active object,
    /// then each coroutine whose wait is over goes on to its next yield.
    /// </summary>
    public static void PlayFrame(float seconds)
    {
      Time.deltaTime = seconds;
      Time.realtimeSinceStartup += seconds;
      foreach (var gameObject in objects.ToArray())
      {
        foreach (var component in gameObject.components.ToArray())
        {
          if (gameObject.activeSelf && component is MonoBehaviour behaviour && behaviour.enabled)
          {
            Call(behaviour, "Update");
          }
        }
      }
      foreach (var routine in coroutines.ToArray())
      {
        if (!(routine.Current is WaitForSecondsRealtime wait && wait.keepWaiting) && !routine.MoveNext())
        {
          coroutines.Remove(routine);
        }
      }
    }

    internal static void Call(object target, string method)
    {
      target.GetType().GetMethod(method, Members, Type.EmptyTypes)?.Invoke(target, null);
    }
  }
}
