using UnityEngine;

/// <summary>
/// A collectable power-up; each type has its own duration, icon sprite and colour.
/// </summary>
public class Powerup : MonoBehaviour {

  public enum ePowerupType {
    None,
    Score,
    Timer,
    Rage,
    Shield,
    Speed
  }

  /// <summary>
  /// Gives how many seconds the power-up lasts; None lasts no time.
  /// </summary>
  public static float GetPowerupDuration(ePowerupType type)
  {
    switch (type)
    {
    case ePowerupType.Score:
      return 10f;
    case ePowerupType.Timer:
      return 12f;
    case ePowerupType.Rage:
      return 9f;
    case ePowerupType.Shield:
      return 15f;
    case ePowerupType.Speed:
      return 11f;
    default:
      return 0f;
    }
  }

  /// <summary>
  /// Shows the power-up's icon, named powerup_ and the type in lower case, on the sprite.
  /// </summary>
  public static void SetPowerupSprite(tk2dBaseSprite sprite, ePowerupType type)
  {
    sprite.SetSprite("powerup_" + type.ToString().ToLowerInvariant());
  }

  public static Color GetPowerupColor(ePowerupType type)
  {
    switch (type)
    {
    case ePowerupType.Score:
      return new Color(1f, 0.85f, 0f);
    case ePowerupType.Timer:
      return new Color(0f, 0.8f, 1f);
    case ePowerupType.Rage:
      return new Color(1f, 0.2f, 0.2f);
    case ePowerupType.Shield:
      return new Color(0.2f, 0.4f, 1f);
    case ePowerupType.Speed:
      return new Color(0.2f, 1f, 0.3f);
    default:
      return new Color(1f, 1f, 1f);
    }
  }
}
