using System;
using UnityEngine;

/// <summary>
/// Level asset holding grid size, tile indexes and gameplay data; tile positions are single indexes
/// y * width + x.
/// </summary>
[CreateAssetMenu(fileName = "level#.asset", menuName = "8BitBomb/Level")]
public class Level : ScriptableObject
{

  #region Fields

  [SerializeField]
  private int width = 7;

  [SerializeField]
  private int height = 7;

  /// <summary>
  /// Indexes of tiles with a floor; any index not listed counts as no floor.
  /// </summary>
  [SerializeField]
  private int[] tiles = new int[0];

  [SerializeField]
  private int[] playerSpawns = new int[0];

  [SerializeField]
  private int[] bitSpawns = new int[0];

  [SerializeField]
  private int[] enemySpawns = new int[0];

  [SerializeField]
  private float time = 30;

  [SerializeField]
  private Enemy[] enemies = new Enemy[0];

  /// <summary>
  /// Created with three default entries, so a new asset starts with three Word objectives with data
  /// 0.
  /// </summary>
  [SerializeField]
  private ObjectiveData[] levelObjectives = new ObjectiveData[3];

  [SerializeField]
  private TeleporterData[] teleporters = new TeleporterData[0];

  [SerializeField]
  private TriggerData[] triggers = new TriggerData[0];

  [SerializeField]
  private Powerup.ePowerupType[] availablePowerups = { Powerup.ePowerupType.Score, Powerup.ePowerupType.Timer, Powerup.ePowerupType.Rage, Powerup.ePowerupType.Shield, Powerup.ePowerupType.Speed };

  [SerializeField]
  private int coins;

	[SerializeField]
	private int letters;

	[SerializeField]
	private bool requiresCharacter;

	[SerializeField]
	private string characterID;

  #endregion

  #region Properties

  /// <summary>
  /// Gets the width of the level.
  /// </summary>
  /// <value>The width of the level.</value>
  public int Width
  {
    get
    {
      return this.width;
    }
  }

  /// <summary>
  /// Gets the height of the level.
  /// </summary>
  /// <value>The height of the level.</value>
  public int Height
  {
    get
    {
      return this.height;
    }
  }

  /// <summary>
  /// Gets the number of tiles in the level.
  /// </summary>
  /// <value>The number of tiles in the level.</value>
  public int TilesCount
  {
    get
    {
      return this.tiles.Length;
    }
  }

  /// <summary>
  /// Gets the array of indexes of tiles that have a floor.
  /// </summary>
  /// <value>The tiles that have a floor.</value>
  public int[] Tiles
  {
    get
    {
      // Each array getter returns a shallow copy so callers cannot reorder or replace the stored
      // entries; TriggerData copies still share their positions arrays.
      return this.tiles.Clone() as int[];
    }
  }

  /// <summary>
  /// Gets the array of indexes where the player can be spawned.
  /// </summary>
  /// <value>The indexes of tiles where a player can be spawned.</value>
  public int[] PlayerSpawns
  {
    get
    {
      return this.playerSpawns.Clone() as int[];
    }
  }

  /// <summary>
  /// Gets the array of indexes of where the bit can be spawned.
  /// </summary>
  /// <value>The indexes of tiles where a Bit can be spawned.</value>
  public int[] BitSpawns
  {
    get
    {
      return this.bitSpawns.Clone() as int[];
    }
  }

  /// <summary>
  /// Gets the array of teleporters in the level.
  /// </summary>
  /// <value>The teleporters in the level.</value>
  public TeleporterData[] Teleporters
  {
    get
    {
      return this.teleporters.Clone() as TeleporterData[];
    }
  }

  /// <summary>
  /// Gets the array of tiles that can be triggered.
  /// </summary>
  /// <value>The triggers in the level.</value>
  public TriggerData[] Triggers
  {
    get
    {
      return this.triggers.Clone() as TriggerData[];
    }
  }

  /// <summary>
  /// Gets the available powerups.
  /// </summary>
  /// <value>The available powerups.</value>
  public Powerup.ePowerupType[] AvailablePowerups
  {
    get
    {
      return this.availablePowerups.Clone() as Powerup.ePowerupType[];
    }
  }

  /// <summary>
  /// Gets a value indicating whether this level has teleporters.
  /// </summary>
  /// <value><c>true</c> if this level has one or more teleporters; otherwise, <c>false</c>.</value>
  public bool HasTeleporters
  {
    get
    {
      return this.teleporters.Length > 0;
    }
  }

  /// <summary>
  /// Gets a value indicating whether this level has triggers.
  /// </summary>
  /// <value><c>true</c> if this level has one or more triggers; otherwise, <c>false</c>.</value>
  public bool HasTriggers
  {
    get
    {
      return this.triggers.Length > 0;
    }
  }

  /// <summary>
  /// Gets the array of indexes where the enemies can be spawned.
  /// </summary>
  /// <value>The indexes of tiles where the Enemies can be spawned.</value>
  public int[] EnemySpawns
  {
    get
    {
      return this.enemySpawns.Clone() as int[];
    }
  }

  /// <summary>
  /// Gets the list of enemies in this level
  /// </summary>
  /// <value>The enemies in this level.</value>
  public Enemy[] Enemies
  {
    get
    {
      return this.enemies.Clone() as Enemy[];
    }
  }

  /// <summary>
  /// Gets the list of objectives for this level.
  /// </summary>
  /// <value>The objectives list.</value>
  public ObjectiveData[] Objectives
  {
    get
    {
      return this.levelObjectives.Clone() as ObjectiveData[];
    }
  }

  /// <summary>
  /// Gets the objective at the specified index.
  /// </summary>
  /// <returns>The objective data at the specified index.</returns>
  public ObjectiveData GetObjectiveData(int index)
  {
    // Returns the stored struct by value, so changing the result does not change the level; index
    // must be within the objectives array.
    return this.levelObjectives[index];
  }

  /// <summary>
  /// Gets the time for this level.
  /// </summary>
  /// <value>The time for this level.</value>
  public float Time
  {
    get
    {
      return this.time;
    }
  }

	/// <summary>
	/// Gets the letters for this level.
	/// </summary>
	/// <value>The letters for this level.</value>
  public int Letters
  {
		get{ return this.letters;}
	}

  /// <summary>
  /// Gets the coins for this level.
  /// </summary>
  /// <value>The coins for this level.</value>
  public int Coins
  {
		get{ return this.coins;}
    // Coins is the only settable value besides objective data, so a shared asset changed at
    // runtime keeps the new count for everyone using it.
    set{ this.coins = value;}
  }

	/// <summary>
	/// Gets a value indicating whether this level is a character level
	/// </summary>
	/// <value><c>true</c>If true, level requires a character</value>
	public bool RequiresCharacter{
		get{ return requiresCharacter;}
	}

	/// <summary>
	/// Gets a char in need to unlock the level
	/// </summary>
	/// <value>The character ID.</value>
	public string CharacterID{
		// Gives null when no character is required, even if an ID is stored.
		get{ return requiresCharacter ? this.characterID : null; }
	}
  #endregion
  [System.Serializable]
  public struct TeleporterData
  {
    /// <summary>
    /// Both ends are tile indexes; IsTeleporter checks either end, so the pair works from either
    /// side.
    /// </summary>
    public int positionA;
    public int positionB;
  }

  [System.Serializable]
  public struct TriggerData
  {
    public int triggerPosition;
    /// <summary>
    /// Tiles tied to the trigger tile; IsMovableTile looks for a position in these lists, and a
    /// null list would throw there.
    /// </summary>
    public int[] positions;
  }
  #region Methods

  /// <summary>
  /// Determines whether this level has a paint objectives
  /// </summary>
  /// <returns><c>true</c> if level has paint objectives; otherwise, <c>false</c>.</returns>
  public bool HasPaintObjective()
  {
    // The objective checks scan every entry, so duplicates or order do not matter.
    return Array.Exists(this.levelObjectives, objective => objective.ObjectiveType == Objective.ColourIn);
  }

  /// <summary>
  /// Determines whether this level has time objectives
  /// </summary>
  /// <returns><c>true</c> if level has time objectives; otherwise, <c>false</c>.</returns>
  public bool HasTimeObjective()
  {
    return Array.Exists(this.levelObjectives, objective => objective.ObjectiveType == Objective.Time);
  }


  public bool HasCoinCollectionObjective()
  {
    return Array.Exists(this.levelObjectives, objective => objective.ObjectiveType == Objective.CoinCollection);
  }

  /// <summary>
  /// Changes every objective of the given type, not only the first, and does nothing if the type is
  /// missing; the stored asset data changes.
  /// </summary>
  public void ChangeObjectiveData(Objective objType, float data)
  {
    for (int i = 0; i < levelObjectives.Length; i++)
    {
      if (levelObjectives[i].ObjectiveType == objType)
      {
        levelObjectives[i].Data = data;
      }
    }
  }

  /// <summary>
  /// Determines whether this level has a floor tile at the specified position
  /// </summary>
  /// <returns><c>true</c> if this level has a floor tile at the specified position; otherwise, <c>false</c>.</returns>
  /// <param name="position">the world position of the floor tile to check.</param>
  public bool IsFloor(int position)
  {
    // Linear search, so the cost grows with the number of floor tiles.
    return Array.IndexOf(this.tiles, position) >= 0;
  }

  /// <summary>
  /// Determines whether this level has a floor tile at the specified location
  /// </summary>
  /// <returns><c>true</c> if this level has a floor tile at the specified location; otherwise, <c>false</c>.</returns>
  /// <param name="x">The x coordinate of the floor tile to check.</param>
  /// <param name="y">The y coordinate of the floor tile to check.</param>
  public bool IsFloor(int x, int y)
  {
    // No bounds check: x outside 0..width-1 wraps to another row; for width 7, (7, 0) reads index
    // 7, the same as (0, 1).
    return this.IsFloor(y * width + x);
  }

  /// <summary>
  /// Determines whether this level has a teleporter on the tile at the specified position
  /// </summary>
  /// <returns><c>true</c> if this level has a teleporter at the specified position; otherwise, <c>false</c>.</returns>
  /// <param name="position">the world position of the teleporter to check.</param>
  public bool IsTeleporter(int position)
  {
    return Array.Exists(this.teleporters, pair => pair.positionA == position || pair.positionB == position);
  }

  /// <summary>
  /// Determines whether this level has a movable tile at the specified position
  /// </summary>
  /// <returns><c>true</c> if this level has a movable tile at the specified position; otherwise, <c>false</c>.</returns>
  /// <param name="position">the world position of the movable tile to check.</param>
  public bool IsMovableTile(int position)
  {
    return Array.Exists(this.triggers, data => Array.Exists(data.positions, pos => pos == position));
  }

  /// <summary>
  /// Determines whether this level has a trigger on the tile at the specified position
  /// </summary>
  /// <returns><c>true</c> if this level has a trigger at the specified position; otherwise, <c>false</c>.</returns>
  /// <param name="position">the world position of the trigger to check.</param>
  public bool IsTrigger(int position)
  {
    return Array.Exists(this.triggers, data => data.triggerPosition == position);
  }
  #endregion

	public enum Objective{
    Word,//Introducing the new word
    Time,//Reach the portals before the time runs out
    Fruits,//Collect all the fruits in the level
    ColourIn,//Blow up the section, paint it in a different colour
    CatchCoinThief,//Catch the coin thief
    CoinCollection,//Collect X amount of coins
    DestroyEnemies//Destroy all the enemies
  }
  
  [System.Serializable]
  public struct ObjectiveData
  {
    public Objective ObjectiveType;
    public float Data;
    
    public ObjectiveData(Objective type, float data)
    {
      ObjectiveType = type;
      Data = data;
    }
  }
}
