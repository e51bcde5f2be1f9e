/*
 * Extension methods on eDirection: Reverse maps each compass direction to its opposite and any
 * other value to None, and IsOpposite is true only for two compass directions on the same axis
 * facing apart.
 */
using UnityEngine;

public static class eDirectionExtensions {

  public static eDirection Reverse(this eDirection direction)
  {
    switch (direction)
    {
    case eDirection.North:
      return eDirection.South;
    case eDirection.East:
      return eDirection.West;
    case eDirection.South:
      return eDirection.North;
    case eDirection.West:
      return eDirection.East;
    default:
      return eDirection.None;
    }
  }

  /// <summary>
  /// None, or any value other than the four compass directions, is never opposite anything, not
  /// even itself.
  /// </summary>
  public static bool IsOpposite(this eDirection direction, eDirection other)
  {
    if (direction == eDirection.North && other == eDirection.South)
    {
      return true;
    }
    else if (direction == eDirection.East && other == eDirection.West)
    {
      return true;
    }
    else if (direction == eDirection.South && other == eDirection.North)
    {
      return true;
    }
    else if (direction == eDirection.West && other == eDirection.East)
    {
      return true;
    }

    return false;
  }
}
