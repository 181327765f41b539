/// <summary>
/// A boundary edge of the nav mesh in the sea plane, where the water meets the shore.
/// </summary>
public struct CollisionEdge
{
	public PlaneVector Start;
	public PlaneVector End;

	public CollisionEdge(PlaneVector start, PlaneVector end)
	{
		Start = start;
		End = end;
	}
}
