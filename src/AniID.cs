using UnityEngine;

/// <summary>
/// Animator state IDs of the player.
/// </summary>
public static class AniID
{
    public static readonly int _Player_站立 = Animator.StringToHash("Player_站立");
    public static readonly int _Player_跑步 = Animator.StringToHash("Player_跑步");
    public static readonly int _Player_喝酒 = Animator.StringToHash("Player_喝酒");
    public static readonly int _Player_打坐 = Animator.StringToHash("Player_打坐");
    public static readonly int _Player_移动棍花 = Animator.StringToHash("Player_移动棍花");
    public static readonly int _Player_棍花 = Animator.StringToHash("Player_棍花");
    public static readonly int _Player_死亡前跳跃 = Animator.StringToHash("Player_死亡前跳跃");
    public static readonly int _Player_倒地 = Animator.StringToHash("Player_倒地");
    public static readonly int _Player_虚弱动作 = Animator.StringToHash("Player_虚弱动作");
    public static readonly int _Player_受击 = Animator.StringToHash("Player_受击");
    public static readonly int _Player_斩棍式 = Animator.StringToHash("Player_斩棍式");
    public static readonly int _Player_定身术 = Animator.StringToHash("Player_定身术");
    public static readonly int _Player_完美闪避 = Animator.StringToHash("Player_完美闪避");
    public static readonly int _Player_AK = Animator.StringToHash("Player_AK");
    public static readonly int _Player_移动速度 = Animator.StringToHash("Player_移动速度");
}

/// <summary>
/// Animator state names of a character.
/// </summary>
public static class AniName_人物
{
    public static string 站立 = "站立";
}
