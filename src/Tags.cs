/// <summary>
/// Keeps fixed tag, object and weapon name strings in one place so other code compares against a
/// single spelling, including misspellings such as wepon; editing a value changes every comparison
/// that uses that constant.
/// </summary>
public class Tags
{
	public const string mainCamera = "Main Camera";
    public const string player = "Player";
	public const string police = "Police";
	public const string enemy = "Enemy";
	public const string joystick = "Joystick";
	public const string hpProgress = "HpProgress";
    public const string blindage = "Blindage";
    public const string shell = "Shell";
    public const string head = "Head";
    public const string body = "Body";
    public const string weponType1 = "subMachineGun";
    public const string weponType2 = "sniperGun";
    public const string weponType3 = "shotGun";
    public const string weponType4 = "machineGun";
    public const string weponLeft = "leftGun";
    public const string weponRight = "rightGun";
}
