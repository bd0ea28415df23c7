using System.Collections;
using UnityEngine;

/// <summary>
/// Heavy attack for 二郎神: one overhead cleave with a short step in, then back to 正常移动.
/// </summary>
public class PlayerState_化形_二郎神_重攻击 : PlayerState_化形_Base
{
    DataInfo_Player招式 劈山;

    public PlayerState_化形_二郎神_重攻击()
    {
        劈山 = MyDataManager.F_Get_Player_招式系数(200404);
    }

    public override void OnEnter()
    {
        Debug.Log("二郎神_重攻击>>劈山");
        _Data._释放蓄力状态 = true;
        _Data.F_设置攻击(劈山);
        _Data._Mono组件_化形.StartCoroutine(Cor_劈山());
    }

    public override void OnExit()
    {
        _Data._重击选项 = Enum_化形_重攻击.普通;
        _Data._释放蓄力状态 = false;
        _Data._Mono组件_化形.StopAllCoroutines();
        _Data._Rb2D.drag = 5;
    }

    #region 劈山
    IEnumerator Cor_劈山()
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
