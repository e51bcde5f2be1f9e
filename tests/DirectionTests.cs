/*
 * Checks direction reversal for each of the five values, and checks that IsOpposite agrees with it
 * over every ordered pair.
 */
using Xunit;

public class DirectionTests
{
  [Fact]
  public void ReverseGivesTheOppositeDirectionAndNoneForNone()
  {
    Assert.Equal(eDirection.South, eDirection.North.Reverse());
    Assert.Equal(eDirection.West, eDirection.East.Reverse());
    Assert.Equal(eDirection.North, eDirection.South.Reverse());
    Assert.Equal(eDirection.East, eDirection.West.Reverse());
    Assert.Equal(eDirection.None, eDirection.None.Reverse());
  }

  [Fact]
  public void IsOppositeHoldsForTheFourOppositePairsOnly()
  {
    foreach (eDirection direction in System.Enum.GetValues(typeof(eDirection)))
    {
      foreach (eDirection other in System.Enum.GetValues(typeof(eDirection)))
      {
        // None is opposite to nothing, itself included, even though None reverses to None.
        var opposite = direction != eDirection.None && other == direction.Reverse();
        Assert.Equal(opposite, direction.IsOpposite(other));
      }
    }
  }
}
