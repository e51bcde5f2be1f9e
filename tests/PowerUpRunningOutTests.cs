/*
 * Drives a built running-out bar through DisplayBar and played frames, checking its sections,
 * icon, colour and the power-up music. Engine's scene, coroutine and Instantiated lists are
 * static, so parallel runs are turned off and each test starts from Engine.Reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PowerUpRunningOutTests
{
  public PowerUpRunningOutTests()
  {
    Engine.Reset();
    // This is set before every test because a false flag clears the bar on the next frame, as the
    // last test shows.
    UserDetails.PlayerMoved = true;
  }

  static bool[] Shown(tk2dBaseSprite[] sections)
  {
    return sections.Select(section => section.gameObject.activeSelf).ToArray();
  }

  [Fact]
  public void BarShowsThePowerUpAndRunsDownUntilItIsCleared()
  {
    var scene = Program.BuildBar(8);
    var duration = Powerup.GetPowerupDuration(Powerup.ePowerupType.Shield);

    scene.runningOut.DisplayBar(Powerup.ePowerupType.Shield);

    Assert.True(scene.runningOut.enabled);
    Assert.True(scene.bar.activeSelf);
    Assert.Equal("powerup_shield", scene.icon.spriteName);
    Assert.All(scene.sections, section => Assert.Equal(Powerup.GetPowerupColor(Powerup.ePowerupType.Shield), section.color));

    // 35% left: 2.8 sections round to 3, so the last five are off.
    Engine.PlayFrame(duration * 0.65f);
    Assert.Equal(new[] { true, true, true, false, false, false, false, false }, Shown(scene.sections));
    // 20% left: 1.6 sections round to 2.
    Engine.PlayFrame(duration * 0.15f);
    Assert.Equal(new[] { true, true, false, false, false, false, false, false }, Shown(scene.sections));
    Assert.True(scene.music.isPlaying);

    // One more whole duration puts the clock well past the end, so the bar, icon and music are all
    // cleared.
    Engine.PlayFrame(duration);
    Assert.False(scene.runningOut.enabled);
    Assert.False(scene.bar.activeSelf);
    Assert.False(scene.icon.gameObject.activeSelf);
    Assert.False(scene.music.isPlaying);
  }

  [Fact]
  public void NoneShowsNothing()
  {
    var scene = Program.BuildBar(8);

    scene.runningOut.DisplayBar(Powerup.ePowerupType.None);
    Engine.PlayFrame(1f);

    Assert.False(scene.runningOut.enabled);
    Assert.False(scene.bar.activeSelf);
    Assert.False(scene.icon.gameObject.activeSelf);
    // Only the music is left as built: None neither shows a bar nor stops the music.
    Assert.True(scene.music.isPlaying);
  }

  [Fact]
  public void BarIsClearedOnceThePlayerIsNoLongerMarkedAsMoved()
  {
    var scene = Program.BuildBar(8);
    scene.runningOut.DisplayBar(Powerup.ePowerupType.Rage);

    UserDetails.PlayerMoved = false;
    Engine.PlayFrame(0.1f);

    Assert.False(scene.runningOut.enabled);
    Assert.False(scene.bar.activeSelf);
    Assert.False(scene.music.isPlaying);
  }
}
