/*
 * Builds 二郎神's three-hit spear combo. The constructor loads each hit's move data by ID, and each
 * hit lunges through Cor_突进 with its own timing.
 */
using System.Collections;

/// <summary>
/// Three-hit spear combo for 二郎神.
/// </summary>
public class PlayerState_化形_二郎神_轻攻击 : PlayerState_化形_轻攻击_突进Base
{
    public PlayerState_化形_二郎神_轻攻击()
    {
        攻击_1 = MyDataManager.F_Get_Player_招式系数(200401);
        攻击_2 = MyDataManager.F_Get_Player_招式系数(200402);
        攻击_3 = MyDataManager.F_Get_Player_招式系数(200403);
    }

    #region 普通攻击
    /// <summary>
    /// Arguments are the attack length, the recovery that can be shortened, the delay and the lunge
    /// speed. The third hit lasts 0.7 s and lunges at 15.
    /// </summary>
    protected override IEnumerator Cor_攻击_1() => Cor_突进(攻击_1, "Player_攻击_1", 0.45f, 0.15f, 0.13f, 12);
    protected override IEnumerator Cor_攻击_2() => Cor_突进(攻击_2, "Player_攻击_2", 0.5f, 0.2f, 0.13f, 12);
    protected override IEnumerator Cor_攻击_3() => Cor_突进(攻击_3, "Player_攻击_3", 0.7f, 0.22f, 0.2f, 15);
    #endregion
}
