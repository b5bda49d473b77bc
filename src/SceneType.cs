/// <summary>
/// Build indexes of scenes for FadeManager.LoadLevel; GameScene1 is the map, index 1.
/// </summary>
public static class SceneType
{
	public const int GameScene1 = 1;
}
