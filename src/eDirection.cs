/// <summary>
/// The four compass directions a tile can be left by, and None.
/// </summary>
public enum eDirection {
  None,
  North,
  East,
  South,
  West
}
