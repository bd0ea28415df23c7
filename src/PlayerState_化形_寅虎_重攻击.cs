using System.Collections;
using UnityEngine;

/// <summary>
/// Heavy attack for 寅虎: one pounce along the facing, then back to 正常移动.
/// </summary>
public class PlayerState_化形_寅虎_重攻击 : PlayerState_化形_Base
{
    protected DataInfo_Player招式 _招式;

    public PlayerState_化形_寅虎_重攻击() : this(200204)
    {
    }

    protected PlayerState_化形_寅虎_重攻击(int 招式ID)
    {
        _招式 = MyDataManager.F_Get_Player_招式系数(招式ID);
    }

    public override void OnEnter()
    {
        _Data._释放蓄力状态 = true;
        _Data.F_设置攻击(_招式);
        _Data._Mono组件_化形.StartCoroutine(Cor_出招());
    }

    /// <summary>
    /// Leaving mid-move stops the coroutine before it restores drag.
    /// </summary>
    public override void OnExit()
    {
        _Data._重击选项 = Enum_化形_重攻击.普通;
        _Data._释放蓄力状态 = false;
        _Data._Mono组件_化形.StopAllCoroutines();
        _Data._Rb2D.drag = 5;
    }

    #region 扑击
    protected virtual IEnumerator Cor_出招()
    {
        _Data._Mono组件_化形._Ani.Play("扑击");
        Vector2 currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        yield return new WaitForSeconds(0.4f);

        _Data._Rb2D.drag = 0;
        _Data._Rb2D.velocity = currDir * 25;
        yield return new WaitForSeconds(0.2f);
        _Data._Rb2D.drag = 5;

        yield return new WaitForSeconds(0.3f);
        F_化形_ChangeState(TypeName_化形.正常移动);
    }
    #endregion
}
