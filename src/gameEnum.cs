/// <summary>
/// PlayerPrefs key names kept as constants, so readers and writers share one spelling; Program.cs
/// reads LevelsUnlocked and Earnedcash through them.
/// </summary>
public class gameEnum {
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Bikesunlocked = "Bikesunlocked";
	public const string Jerseyunlocked = "Jerseyunlocked";
	public const string Helmetsunlocked = "Helmetsunlocked";
	public const string Packsunlocked = "Packsunlocked";
	public const string Trouserunlocked = "Trouserunlocked";
	public const string Earnedcash = "Earnedcash";
}
