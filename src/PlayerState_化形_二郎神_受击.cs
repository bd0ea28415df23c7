using UnityEngine;

/// <summary>
/// 二郎神's stagger: the shared one with its own clip.
/// </summary>
public class PlayerState_化形_二郎神_受击 : PlayerState_化形_受击
{
    public PlayerState_化形_二郎神_受击()
    {
        _AniID_受击 = Animator.StringToHash("Player_受击");
    }
}
