using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part for the game's scripts: loads a level file and prints it, builds the few
/// scene objects, shows the running-out bar for a power-up and plays frames until it is cleared.
/// Usage: example LEVEL.json POWERUP
/// </summary>
public static class Program
{
  const float FrameSeconds = 0.25f;

  public static void Main(string[] args)
  {
    PrintLevel(LoadLevel(File.ReadAllText(args[0])));
    PlayPowerUp(Enum.Parse<Powerup.ePowerupType>(args[1], true));
    foreach (var direction in Enum.GetValues<eDirection>())
    {
      Console.WriteLine($"{direction} reverses to {direction.Reverse()}");
    }
  }

  /// <summary>
  /// Reads a level file into a new level asset, as the engine loads one.
  /// </summary>
  public static Level LoadLevel(string json)
  {
    var level = ScriptableObject.CreateInstance<Level>();
    JsonUtility.FromJsonOverwrite(json, level);
    return level;
  }

  /// <summary>
  /// Builds the scene's bar as the engine loads it: the music manager with its power-up music
  /// playing, and the running-out bar with its icon and sections, hidden and disabled.
  /// </summary>
  public static (PowerUpRunningOut runningOut, GameObject bar, tk2dBaseSprite icon, tk2dBaseSprite[] sections, AudioSource music) BuildBar(int sectionCount)
  {
    var music = new GameObject("MusicManager").AddComponent<AudioSource>();
    Engine.SetField(music.gameObject.AddComponent<MusicManager>(), "_powerUpMusic", music);
    music.Play();

    var bar = new GameObject("Bar");
    bar.SetActive(false);
    var icon = new GameObject("Icon").AddComponent<tk2dBaseSprite>();
    icon.gameObject.SetActive(false);
    var sections = new tk2dBaseSprite[sectionCount];
    for (int i = 0; i < sectionCount; i++)
    {
      sections[i] = new GameObject("Section" + i).AddComponent<tk2dBaseSprite>();
    }

    var runningOut = new GameObject("PowerUpRunningOut").AddComponent<PowerUpRunningOut>();
    Engine.SetField(runningOut, "_icon", icon);
    Engine.SetField(runningOut, "_bar", bar);
    Engine.SetField(runningOut, "_sections", sections);
    runningOut.enabled = false;
    return (runningOut, bar, icon, sections, music);
  }

  /// <summary>
  /// Puts a sleeping Z spawner, with its Z, on a scene object at the position.
  /// </summary>
  public static ZZZSpawner BuildSpawner(Vector3 position)
  {
    var z = new GameObject("Z");
    z.SetActive(false);
    var sleeper = new GameObject("Sleeper");
    sleeper.transform.position = position;
    var spawner = sleeper.AddComponent<ZZZSpawner>();
    spawner.ZObject = z;
    return spawner;
  }

  static void PrintLevel(Level level)
  {
    Console.WriteLine($"Level {level.Width} x {level.Height}, {level.TilesCount} floor tiles:");
    for (int y = 0; y < level.Height; y++)
    {
      var row = "";
      for (int x = 0; x < level.Width; x++)
      {
        var position = y * level.Width + x;
        row += level.IsTeleporter(position) ? 'T' : level.IsTrigger(position) ? '!' : level.IsMovableTile(position) ? 'M' : level.IsFloor(x, y) ? '#' : '.';
      }
      Console.WriteLine("  " + row);
    }
    Console.WriteLine("  (# floor, . hole, T teleporter, ! trigger, M movable tile)");
    Console.WriteLine("Objectives: " + string.Join(", ", level.Objectives.Select(objective => $"{objective.ObjectiveType} {objective.Data}")));
    Console.WriteLine($"Paint objective: {level.HasPaintObjective()}, time objective: {level.HasTimeObjective()}, coin collection objective: {level.HasCoinCollectionObjective()}");
    Console.WriteLine($"Time {level.Time} s, coins {level.Coins}, letters {level.Letters}");
    Console.WriteLine("Power-ups: " + string.Join(", ", level.AvailablePowerups));
    Console.WriteLine("Character: " + (level.RequiresCharacter ? level.CharacterID : "none required"));
  }

  static void PlayPowerUp(Powerup.ePowerupType type)
  {
    var scene = BuildBar(8);
    BuildSpawner(new Vector3(2f, 3f, 0f));
    UserDetails.PlayerMoved = true;
    scene.runningOut.DisplayBar(type);
    if (!scene.runningOut.enabled)
    {
      Console.WriteLine($"{type}: no bar shown");
      return;
    }

    var color = scene.sections[0].color;
    Console.WriteLine($"{type} bar: icon {scene.icon.spriteName}, sections coloured ({color.r}, {color.g}, {color.b})");
    for (int frame = 1; scene.runningOut.enabled; frame++)
    {
      Engine.PlayFrame(FrameSeconds);
      if (frame % 4 == 0 || !scene.runningOut.enabled)
      {
        Console.WriteLine($"{frame * FrameSeconds,5:0.00} s: {scene.sections.Count(section => section.gameObject.activeSelf)} sections shown, "
          + $"bar {(scene.runningOut.enabled ? "enabled" : "disabled")}, power-up music {(scene.music.isPlaying ? "playing" : "stopped")}, "
          + $"Zs spawned {Engine.Instantiated.Count}");
      }
    }
  }
}
