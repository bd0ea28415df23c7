using System.Collections;
using UnityEngine;

/// <summary>
/// Light combo whose hits each turn, set up the hit, then lunge along the facing, as 黄龙's do.
/// </summary>
public abstract class PlayerState_化形_轻攻击_突进Base : PlayerState_化形_轻攻击Base
{
    /// <summary>
    /// Turns first, then waits a frame so the lunge after the delay follows the new facing.
    /// </summary>
    protected IEnumerator Cor_突进(DataInfo_Player招式 招式, string aniName,
        float timer_攻击时长, float timer_可缩短后摇, float 延迟, float 速度)
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        F_攻击前配置(招式, aniName, timer_攻击时长, 0.2f, timer_可缩短后摇);
        yield return new WaitForSeconds(延迟);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 速度, 0);
    }
}
