using UnityEngine;

/// <summary>
/// 二郎神's block works as 寅虎's, with its own clip.
/// </summary>
public class PlayerState_化形_二郎神_格挡 : PlayerState_化形_寅虎_格挡
{
    public PlayerState_化形_二郎神_格挡()
    {
        _AniID_格挡 = Animator.StringToHash("Player_格挡");
    }
}
