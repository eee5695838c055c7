/// <summary>
/// Lists the four states an enemy bot can be in.
/// </summary>
public enum EnemyBotState
{
    Idle,
    Attack,
    Die,
    HitStuck_Stuck
}
