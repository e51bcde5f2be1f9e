/*
 * Checks the Z spawner's timing by playing quarter-second frames and counting the Zs that
 * Instantiate recorded.
 */
using UnityEngine;
using Xunit;

public class ZZZSpawnerTests
{
  public ZZZSpawnerTests()
  {
    Engine.Reset();
  }

  static void Play(float seconds)
  {
    // Quarter seconds add up exactly in float, so Play(2.5f) plays exactly ten frames.
    for (float played = 0f; played < seconds; played += 0.25f)
    {
      Engine.PlayFrame(0.25f);
    }
  }

  [Fact]
  public void SpawnsAZAtItsPositionEvery275Seconds()
  {
    Program.BuildSpawner(new Vector3(2f, 3f, 0f));

    Play(2.5f);
    Assert.Empty(Engine.Instantiated);
    // The eleventh frame, at 2.75 s, brings the first Z.
    Play(0.25f);
    var z = Assert.Single(Engine.Instantiated);
    Assert.Equal("Z(Clone)", z.name);
    Assert.Equal(new Vector3(2f, 3f, 0f), z.transform.position);
    Play(2.75f);
    Assert.Equal(2, Engine.Instantiated.Count);
  }

  [Fact]
  public void StopsAfterTheCurrentWaitAndStartsAgain()
  {
    var spawner = Program.BuildSpawner(new Vector3(0f, 0f, 0f));
    Play(1f);

    spawner.DeActivateSpawner();
    Play(10f);
    Assert.Single(Engine.Instantiated);

    spawner.ActivateSpawner();
    Play(5.5f);
    // Stopped at 1 s, only the Z already being waited for arrives. After restarting at 11 s, the
    // next 5.5 s add two more.
    Assert.Equal(3, Engine.Instantiated.Count);
  }

  [Fact]
  public void StartingAgainWithinTheWaitKeepsOneLoop()
  {
    var spawner = Program.BuildSpawner(new Vector3(0f, 0f, 0f));
    Play(1f);

    spawner.DeActivateSpawner();
    spawner.ActivateSpawner();
    Play(9f);
    Assert.Equal(4, Engine.Instantiated.Count);
  }
}
