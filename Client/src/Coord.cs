/// <summary>
/// A cell of the collision grid: X indexes the world x axis, Y the world z axis.
/// </summary>
public struct Coord
{
	public int X;
	public int Y;

	public Coord(int x, int y)
	{
		X = x;
		Y = y;
	}
}
