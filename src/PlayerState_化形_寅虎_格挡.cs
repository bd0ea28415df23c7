using UnityEngine;

/// <summary>
/// Block held with jump: a blocked hit does nothing; releasing jump, or running out of 神力, leaves it.
/// </summary>
public class PlayerState_化形_寅虎_格挡 : PlayerState_化形_Base
{
    public int _AniID_格挡 = Animator.StringToHash("格挡");

    public override void OnEnter()
    {
        _Data._Rb2D.velocity = Vector2.zero;
        _Data._Mono组件_化形._Ani.Play(_AniID_格挡);
        Debug.Log("化形_格挡");
    }

    public override void OnUpdate()
    {
        // 正常移动 then ends the form on its next update.
        if (_Data._Curr神力 <= 0)
        {
            F_化形_ChangeState(TypeName_化形.正常移动);
        }
    }

    public override void F_跳跃Up()
    {
        F_化形_ChangeState(TypeName_化形.正常移动);
    }

    public override void BeAttack(AttackInfo attackInfo)
    {
        Debug.Log("化形_格挡>>挡下" + attackInfo.atk_生命);
    }
}
