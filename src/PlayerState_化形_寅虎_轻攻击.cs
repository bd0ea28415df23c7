/*
 * Builds 寅虎's three-hit claw combo. Each hit's move data is loaded by ID, and each hit lunges
 * through Cor_突进.
 */
using System.Collections;

/// <summary>
/// Three-hit claw combo for 寅虎.
/// </summary>
public class PlayerState_化形_寅虎_轻攻击 : PlayerState_化形_轻攻击_突进Base
{
    public PlayerState_化形_寅虎_轻攻击()
    {
        攻击_1 = MyDataManager.F_Get_Player_招式系数(200201);
        攻击_2 = MyDataManager.F_Get_Player_招式系数(200202);
        攻击_3 = MyDataManager.F_Get_Player_招式系数(200203);
    }

    #region 普通攻击
    protected override IEnumerator Cor_攻击_1() => Cor_突进(攻击_1, "攻击_1", 0.35f, 0.12f, 0.1f, 8);
    protected override IEnumerator Cor_攻击_2() => Cor_突进(攻击_2, "攻击_2", 0.35f, 0.12f, 0.1f, 8);
    /// <summary>
    /// The finisher lasts 0.55 s and lunges at 16 after 0.15 s, twice the speed of the first two
    /// hits.
    /// </summary>
    protected override IEnumerator Cor_攻击_3() => Cor_突进(攻击_3, "攻击_3", 0.55f, 0.2f, 0.15f, 16);
    #endregion
}
