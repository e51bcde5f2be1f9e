using UnityEngine;

/// <summary>
/// Plays the game's music from a scene object, which is the Instance once it wakes.
/// </summary>
public class MusicManager : MonoBehaviour {

  public static MusicManager Instance { get; private set; }

  [SerializeField] AudioSource _powerUpMusic;

  void Awake () {
    Instance = this;
  }

  public void StopPowerUp ()
  {
    _powerUpMusic.Stop ();
  }
}
