/// <summary>
/// The kills in the level being played; each enemy adds to them when it dies.
/// </summary>
public class EnemiesCount
{
    public static int EnemiesCounter;
    public static int headShotCounter;
}
