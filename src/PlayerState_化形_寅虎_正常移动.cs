/// <summary>
/// 寅虎's normal state: pressing jump raises the block, held until jump is released.
/// </summary>
public class PlayerState_化形_寅虎_正常移动 : PlayerState_化形_正常移动
{
    public override void F_跳跃Down()
    {
        if (_Data._Curr神力 <= 0) return;

        F_化形_ChangeState(TypeName_化形.格挡);
    }
}
