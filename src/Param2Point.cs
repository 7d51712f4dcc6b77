/// <summary>
/// Parameters of a move between two points; a package holds one.
/// </summary>
public class Param2Point {
}
