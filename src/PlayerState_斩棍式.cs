/*
 * Performs a lunging heavy strike: faces the input direction, makes the body nearly immovable, and
 * lets a coroutine push it forward while the animation plays, whose length sets the state time.
 * OnExit stops that coroutine if it is still running and restores mass 5 and drag 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using BELTELIO;

public class PlayerState_斩棍式 : Player_StateBase
{
    Coroutine _Cor_动作中向前力;
    public PlayerState_斩棍式()
    {
        _Data_Player_招式系数 = MyDataManager.F_Get_Player_招式系数(1016);
    }
    public override void OnEnter()
    {
        _Data._重攻击衔接切手技 = false;
        F_玩家转向(MyInputManager.Horizontal);
        _Ani.Play(AniID._Player_斩棍式);
        _Data._释放蓄力状态 = true;
        _Rb2D.velocity = Vector2.zero;
        _Rb2D.mass = 9999;
        _Cor_动作中向前力 = _Mono.StartCoroutine(Cor_动作中向前力());
        _Timer = _Data._Dict_AniName_time["斩棍式"];
        _NextState = Player_StateName_Type.正常移动;
        // Knockback for hits dealt by this strike is set to 6.
        _Mono组件._C_攻击判断._击退力度 = 6f;
        F_创建攻击命中回调(false, false);
    }
    public override void F_攻击命中回调()
    {

    }

    public override void OnExit()
    {
        _Rb2D.mass = 5f;
        _Mono组件._C_攻击判断._攻击命中回调 -= F_攻击命中回调;
        if (_Cor_动作中向前力 != null)
        {
            _Mono.StopCoroutine(_Cor_动作中向前力);
            _Cor_动作中向前力 = null;
        }

        _Data._释放蓄力状态 = false;
        _Rb2D.drag = 5f;
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    IEnumerator Cor_动作中向前力()
    {
        _Rb2D.velocity = Vector2.zero;
        for (int i = 0; i < 4; i++)
        {
            // Four pushes 0.075 s apart at 14, 12.75, 11.5 and 10.25 in the facing direction.
            _Rb2D.velocity = new Vector2(((_Data._朝向右边 ? 1 : -1)) * (14f - i * 1.25f), 0f);
            yield return new WaitForSeconds(0.075f);
        }
        yield return new WaitForSeconds(0.6f);
    }
}
