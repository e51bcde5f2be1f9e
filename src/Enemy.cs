using UnityEngine;

/// <summary>
/// An enemy; levels list the enemy prefabs they spawn.
/// </summary>
public class Enemy : MonoBehaviour {
}
