/// <summary>
/// The roulette pocket result that EntryTrigger2-9 and 18-36 set when a collider enters a pocket.
/// </summary>
public class hantei2
{
	// A ball has entered a pocket.
	public static bool ent;
	// The number of that pocket.
	public static int ins;
}
