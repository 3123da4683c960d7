/// <summary>
/// The three random-box kinds, numbered by declaration order: HEAL 0, DEFENCE 1, ATTACK 2.
/// </summary>
public class GameDefine
{
    public enum RANDOMBOX { HEAL, DEFENCE, ATTACK }
}
