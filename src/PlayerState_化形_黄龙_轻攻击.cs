/*
 * 黄龙 form's three-hit light combo. Each hit turns toward the horizontal input, waits a frame,
 * flags _重攻击衔接切手技 and configures the hit. It then nudges the body forward on a fixed delay. The
 * hits last 0.5, 1 and 0.67 s, each with a 0.2 s extra combo window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerState_化形_黄龙_轻攻击 : PlayerState_化形_轻攻击Base
{

    public PlayerState_化形_黄龙_轻攻击()
    {
        攻击_1 = MyDataManager.F_Get_Player_招式系数(200301);
        攻击_2 = MyDataManager.F_Get_Player_招式系数(200302);
        攻击_3 = MyDataManager.F_Get_Player_招式系数(200303);
    }

    #region 普通攻击
    protected override IEnumerator Cor_攻击_1()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        // F_攻击前配置 runs one frame after the turn, so the base OnEnter's placeholder timer of 5 is
        // in effect for that frame.
        yield return null;
        // This flag is what 黄龙 normal movement reads to turn the next heavy press into 识破.
        _Data._重攻击衔接切手技 = true;
        F_攻击前配置(攻击_1, "Player_攻击_1",
            0.5f, 0.2f,
          0.22f );
        yield return new WaitForSeconds(0.13f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 12, 0);
    }
    protected override IEnumerator Cor_攻击_2()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        _Data._重攻击衔接切手技 = true;
        F_攻击前配置(攻击_2, "Player_攻击_2",
           1f, 0.2f,
         0.3f);
        yield return new WaitForSeconds(0.13f);
        // The second hit pushes twice, at 0.13 s and again 0.24 s later, each at 12 units/s in the
        // facing direction.
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 12, 0);
        yield return new WaitForSeconds(0.24f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 12, 0);
    }
    protected override IEnumerator Cor_攻击_3()
    {
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        yield return null;
        _Data._重攻击衔接切手技 = true;
        F_攻击前配置(攻击_3, "Player_攻击_3",
         0.67f, 0.2f,
       0.22f);
        yield return new WaitForSeconds(0.13f);
        _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * 15, 0);
    }
    #endregion

    /// <summary>
    /// A heavy press mid-combo works like a light press: it trims the current hit once and queues
    /// the heavy-attack state. That state is entered with 识破 when the timer ends.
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
            _Data._重击选项 = Enum_化形_重攻击.识破;
            _NextState = TypeName_化形.重攻击;
        }
    }

}
