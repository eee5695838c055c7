/// <summary>
/// Lists the player's states, including its attacks, skills and outcomes.
/// </summary>
public enum PlayerState
{
    Idle,
    Run,
    Attack1,
    Attack2,
    Attack3,
    Evade,
    HitStuck,
    ArmorBreak,
    Skill_GiantSpanner,
    Skill_OverDrive,
    Win,
    Die,
    EvadeAttack
}
