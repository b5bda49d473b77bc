/// <summary>
/// Build indexes of scenes that the tables load by name; GameScene1 is the map, which BaccaratGM
/// and BetSample load as index 1.
/// </summary>
public static class SceneType
{
	public const int GameScene1 = 1;
}
