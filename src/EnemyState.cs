/// <summary>
/// Lists the states an enemy can be in, including three hit-stuck variants.
/// </summary>
public enum EnemyState
{
    Idle,
    Run,
    RunAway,
    Attack,
    RoundAttack,
    Die,
    HitStuck,
    HitStuck_Stuck,
    HitStuck_Down
}
