// The shared state that every script reads and writes.
public class Global {
	public static bool play, level, gameMode, skin, info, store, Cadeau, AnimScore;
	// The menu opens with sound on.
	public static bool sound = true;
	public static int point, score, PointCadeau, GamePosition, PlayAd;
	// The level menu opens on level 1.
	public static int TextLevel = 1;
	public static float RatioLevel;
}
