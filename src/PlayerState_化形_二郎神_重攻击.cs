using System.Collections;
using UnityEngine;

/// <summary>
/// Heavy attack for 二郎神: as 寅虎's, but one overhead cleave with a short step in.
/// </summary>
public class PlayerState_化形_二郎神_重攻击 : PlayerState_化形_寅虎_重攻击
{
    public PlayerState_化形_二郎神_重攻击() : base(200404)
    {
    }

    #region 劈山
    protected override IEnumerator Cor_出招()
    {
        _Data._Mono组件_化形._Ani.Play("Player_重攻击", 0, 0);
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return new WaitForSeconds(0.5f);

        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 15, 0);
        yield return new WaitForSeconds(0.4f);

        F_化形_ChangeState(TypeName_化形.正常移动);
    }
    #endregion
}
