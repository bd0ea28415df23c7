/// <summary>
/// 二郎神's normal state: like 寅虎's, pressing jump raises the block.
/// </summary>
public class PlayerState_化形_二郎神_正常移动 : PlayerState_化形_正常移动
{
    public override void F_跳跃Down()
    {
        if (_Data._Curr神力 <= 0) return;

        F_化形_ChangeState(TypeName_化形.格挡);
    }
}
