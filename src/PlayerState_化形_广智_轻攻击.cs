using System.Collections;

/// <summary>
/// Three-hit combo for 广智; a heavy press during it follows up with 单手突刺.
/// </summary>
public class PlayerState_化形_广智_轻攻击 : PlayerState_化形_轻攻击_突进Base
{
    public PlayerState_化形_广智_轻攻击()
    {
        攻击_1 = MyDataManager.F_Get_Player_招式系数(200101);
        攻击_2 = MyDataManager.F_Get_Player_招式系数(200102);
        攻击_3 = MyDataManager.F_Get_Player_招式系数(200103);
    }

    #region 普通攻击
    protected override IEnumerator Cor_攻击_1() => Cor_突进(攻击_1, "攻击_1", 0.4f, 0.15f, 0.1f, 10);
    protected override IEnumerator Cor_攻击_2() => Cor_突进(攻击_2, "攻击_2", 0.45f, 0.15f, 0.1f, 10);
    protected override IEnumerator Cor_攻击_3() => Cor_突进(攻击_3, "攻击_3", 0.6f, 0.2f, 0.15f, 14);
    #endregion

    /// <summary>
    /// A heavy press during the combo queues 单手突刺, sharing the single shortening with light presses.
    /// </summary>
    public override void F_重攻击Down()
    {
        if (_NextState != TypeName_化形.重攻击)
        {
            if (!_已经缩短过后摇)
            {
                _已经缩短过后摇 = true;
                _Timer -= _该段后摇可缩短时间;
            }
            _Data._重击选项 = Enum_化形_重攻击.单手突刺;
            _NextState = TypeName_化形.重攻击;
        }
    }
}
