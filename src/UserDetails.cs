/// <summary>
/// The player's state for the current run; the player's movement sets PlayerMoved.
/// </summary>
public class UserDetails {

  public static bool PlayerMoved;
}
