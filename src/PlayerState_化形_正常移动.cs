/*
 * Default transformed-form state. Each frame it moves via _Data.F_Move and leaves the form once 神力
 * falls to zero or below. Light, heavy and roll inputs switch to their states only while 神力 is
 * positive, and a heavy press always chooses 普通.
 */
using UnityEngine;

public class PlayerState_化形_正常移动 : PlayerState_化形_Base
{
    public override void OnEnter()
    {
    }
    public override void OnExit()
    {
    }
    public override void OnUpdate()
    {
        _Data.F_Move();
        if (_Data._Curr神力 <= 0)
        {
            F_化形();
        }
    }
    public override void F_化形()
    {
        _Data.F_退出化形();
    }
    public override void F_轻攻击()
    {
        if (_Data._Curr神力 <= 0) return;

        F_化形_ChangeState(TypeName_化形.轻攻击);
    }
    public override void F_重攻击Down()
    {
        if (_Data._Curr神力 <= 0) return;

        _Data._重击选项 = Enum_化形_重攻击.普通;
        F_化形_ChangeState(TypeName_化形.重攻击);
    }
    public override void F_翻滚()
    {
        if (_Data._Curr神力 <= 0) return;

        F_化形_ChangeState(TypeName_化形.闪避);
    }
}
