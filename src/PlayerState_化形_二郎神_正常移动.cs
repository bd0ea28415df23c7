/// <summary>
/// 二郎神's normal state: as 寅虎's, pressing jump raises the block.
/// </summary>
public class PlayerState_化形_二郎神_正常移动 : PlayerState_化形_寅虎_正常移动
{
}
