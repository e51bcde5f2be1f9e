// Stand-in for 2D Toolkit's sprite, which is not on these machines: it keeps its colour and records
// the name of the sprite it shows.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
  public Color color;

  /// <summary>
  /// Name of the sprite shown, as last set.
  /// </summary>
  public string spriteName { get; private set; }

  public void SetSprite(string name)
  {
    spriteName = name;
  }
}
