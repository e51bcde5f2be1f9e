/*
 * Loads one small level file through Program.LoadLevel and checks the level's layout queries, its
 * objective lookups and edits, and the defaults of a new asset. Each test loads its own copy, so
 * an edit made in one test never reaches another.
 */
using Xunit;

public class LevelTests
{
  // A 3 x 3 level: holes at 4 and 5, teleporters 0-2, trigger 6 moving 3 and 7.
  const string LevelFile = @"{
    ""width"": 3, ""height"": 3, ""tiles"": [0, 1, 2, 3, 6, 7, 8],
    ""levelObjectives"": [
      { ""ObjectiveType"": 5, ""Data"": 10 }, { ""ObjectiveType"": 1, ""Data"": 20 }, { ""ObjectiveType"": 5, ""Data"": 30 }
    ],
    ""teleporters"": [ { ""positionA"": 0, ""positionB"": 2 } ],
    ""triggers"": [ { ""triggerPosition"": 6, ""positions"": [3, 7] } ],
    ""coins"": 4, ""characterID"": ""robot""
  }";

  [Fact]
  public void LayoutAnswersFloorTeleportersAndTriggersFromTheFile()
  {
    var level = Program.LoadLevel(LevelFile);

    Assert.Equal(3, level.Width);
    Assert.Equal(7, level.TilesCount);
    // The tiles list holds floor indices, so 6 is floor and 5, left out, is a hole. With width 3,
    // (1, 2) and (2, 1) land on 7 and 5 under the y * width + x layout that PrintLevel uses.
    Assert.True(level.IsFloor(6));
    Assert.False(level.IsFloor(5));
    Assert.True(level.IsFloor(1, 2));
    Assert.False(level.IsFloor(2, 1));
    Assert.True(level.HasTeleporters);
    Assert.True(level.IsTeleporter(0));
    Assert.True(level.IsTeleporter(2));
    Assert.False(level.IsTeleporter(1));
    Assert.True(level.HasTriggers);
    Assert.True(level.IsTrigger(6));
    Assert.False(level.IsTrigger(3));
    Assert.True(level.IsMovableTile(7));
    Assert.False(level.IsMovableTile(6));
  }

  [Fact]
  public void ObjectivesAreFoundByKindAndChangedForEveryEntryOfThatKind()
  {
    var level = Program.LoadLevel(LevelFile);

    Assert.True(level.HasCoinCollectionObjective());
    Assert.True(level.HasTimeObjective());
    Assert.False(level.HasPaintObjective());

    // GetObjectiveData hands back a copy, so setting its Data to 99 leaves the second entry at 20
    // in the final check.
    var copy = level.GetObjectiveData(1);
    copy.Data = 99;
    // The first and third entries share a kind in the file, so both take 50. No entry has the
    // ColourIn kind, so 70 lands nowhere.
    level.ChangeObjectiveData(Level.Objective.CoinCollection, 50);
    level.ChangeObjectiveData(Level.Objective.ColourIn, 70);

    Assert.Equal(new[] { 50f, 20f, 50f }, System.Array.ConvertAll(level.Objectives, objective => objective.Data));
  }

  [Fact]
  public void NewAssetHasItsDefaultsAndCharacterIdOnlyWhenRequired()
  {
    var level = UnityEngine.ScriptableObject.CreateInstance<Level>();

    Assert.Equal(7, level.Width);
    Assert.Equal(7, level.Height);
    Assert.Equal(30f, level.Time);
    Assert.Equal(new[] { new Level.ObjectiveData(Level.Objective.Word, 0), new Level.ObjectiveData(Level.Objective.Word, 0), new Level.ObjectiveData(Level.Objective.Word, 0) }, level.Objectives);
    Assert.Equal(new[] { Powerup.ePowerupType.Score, Powerup.ePowerupType.Timer, Powerup.ePowerupType.Rage, Powerup.ePowerupType.Shield, Powerup.ePowerupType.Speed }, level.AvailablePowerups);

    var loaded = Program.LoadLevel(LevelFile);
    // The file names a character but does not set requiresCharacter, so CharacterID reads null.
    // The last line sets both and gets the name back.
    Assert.Null(loaded.CharacterID);
    Assert.Equal(4, loaded.Coins);
    loaded.Coins = 9;
    Assert.Equal(9, loaded.Coins);
    Assert.Equal("robot", Program.LoadLevel(@"{ ""requiresCharacter"": true, ""characterID"": ""robot"" }").CharacterID);
  }
}
