/// <summary>
/// Lists a reduced player state set of idle and run.
/// </summary>
public enum PlayerState1
{
    Idle,
    Run
}
