using UnityEngine;

/// <summary>
/// 二郎神's dodge: as 寅虎's (jump pressed during it and held goes into the block), with its own clip.
/// </summary>
public class PlayerState_化形_二郎神_闪避 : PlayerState_化形_寅虎_闪避
{
    public PlayerState_化形_二郎神_闪避()
    {
        _闪避动画名称 = Animator.StringToHash("Player_闪避");
    }
}
