using System.Collections;
using UnityEngine;

/// <summary>
/// Three-hit spear combo for 二郎神.
/// </summary>
public class PlayerState_化形_二郎神_轻攻击 : PlayerState_化形_轻攻击Base
{
    public PlayerState_化形_二郎神_轻攻击()
    {
        攻击_1 = MyDataManager.F_Get_Player_招式系数(200401);
        攻击_2 = MyDataManager.F_Get_Player_招式系数(200402);
        攻击_3 = MyDataManager.F_Get_Player_招式系数(200403);
    }

    #region 普通攻击
    protected override IEnumerator Cor_攻击_1()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        F_攻击前配置(攻击_1, "Player_攻击_1",
            0.45f, 0.2f,
            0.15f);
        yield return new WaitForSeconds(0.13f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 12, 0);
    }

    protected override IEnumerator Cor_攻击_2()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        F_攻击前配置(攻击_2, "Player_攻击_2",
            0.5f, 0.2f,
            0.2f);
        yield return new WaitForSeconds(0.13f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 12, 0);
    }

    protected override IEnumerator Cor_攻击_3()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        F_攻击前配置(攻击_3, "Player_攻击_3",
            0.7f, 0.2f,
            0.22f);
        yield return new WaitForSeconds(0.2f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 15, 0);
    }
    #endregion
}
