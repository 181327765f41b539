/// <summary>
/// Singleton whose transform parents every indicator the controller spawns.
/// </summary>
public class PlayerIndicators : SingletonBehaviour<PlayerIndicators>
{
}
