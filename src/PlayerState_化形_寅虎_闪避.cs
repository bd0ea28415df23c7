/// <summary>
/// 寅虎's dodge: with jump pressed during it and still held when it ends, it goes into the block.
/// </summary>
public class PlayerState_化形_寅虎_闪避 : PlayerState_化形_闪避
{
    public override void F_跳跃Down()
    {
        _NextState = TypeName_化形.格挡;
    }

    public override void F_跳跃Up()
    {
        _NextState = TypeName_化形.正常移动;
    }
}
