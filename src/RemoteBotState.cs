/// <summary>
/// Lists the states a remote bot can be in, including three hit-stuck variants.
/// </summary>
public enum RemoteBotState
{
    Idle,
    Run,
    RunAway,
    Attack,
    Die,
    HitStuck,
    HitStuck_Stuck,
    HitStuck_Down
}
