using System.Collections;
using UnityEngine;

/// <summary>
/// Three-hit claw combo for 寅虎.
/// </summary>
public class PlayerState_化形_寅虎_轻攻击 : PlayerState_化形_轻攻击Base
{
    public PlayerState_化形_寅虎_轻攻击()
    {
        攻击_1 = MyDataManager.F_Get_Player_招式系数(200201);
        攻击_2 = MyDataManager.F_Get_Player_招式系数(200202);
        攻击_3 = MyDataManager.F_Get_Player_招式系数(200203);
    }

    #region 普通攻击
    protected override IEnumerator Cor_攻击_1()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        F_攻击前配置(攻击_1, "攻击_1",
            0.35f, 0.2f,
            0.12f);
        yield return new WaitForSeconds(0.1f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 8, 0);
    }

    protected override IEnumerator Cor_攻击_2()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        F_攻击前配置(攻击_2, "攻击_2",
            0.35f, 0.2f,
            0.12f);
        yield return new WaitForSeconds(0.1f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 8, 0);
    }

    protected override IEnumerator Cor_攻击_3()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        F_攻击前配置(攻击_3, "攻击_3",
            0.55f, 0.2f,
            0.2f);
        yield return new WaitForSeconds(0.15f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 16, 0);
    }
    #endregion
}
