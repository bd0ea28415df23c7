/*
 * Keeps a staff spin going while the button is held: it sets the ranged-immunity flag, may enable
 * projectile reflection, and adds 棍势 to the charge on each hit. The player can move at speed 4
 * while spinning, and stamina drains until it reaches 2 or the button is released, either of which
 * returns to normal movement.
 */
using UnityEngine;
using DG.Tweening;
using BELTELIO;

public class PlayerState_棍花 : Player_StateBase
{
    float _棍势值;
    public PlayerState_棍花()
    {
        _Data_Player_招式系数 = MyDataManager.F_Get_Player_招式系数(1010);
    }
    public override void OnEnter()
    {

        F_创建攻击命中回调(false, false);
        _Data._Is免疫远程 = true;
        if (BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(101) > 0.5f)
        {
            _Mono._m开启反弹弹道 = true;
        }
        _棍势值 = _Data_Player_招式系数._棍势值 + BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(1101);
    }
    public override void F_攻击命中回调()
    {
        _Data._Curr蓄力 += _棍势值;
    }
    public override void OnExit()
    {
        _Mono._m开启反弹弹道 = false;
        _Data._Is免疫远程 = false;
        _Mono组件._C_攻击判断._攻击命中回调 -= F_攻击命中回调;
    }

    public override void OnUpdate()
    {
        if (F_PlayerMove(4f, true))
        {

            _Ani.Play(AniID._Player_移动棍花);
        }
        else
        {
            _Ani.Play(AniID._Player_棍花);
        }
        // Drain per second equals the coefficient alone, without the 1101 buff that is added to
        // the per-hit gain.
        _Data._Curr气力 -= _Data_Player_招式系数._棍势值 * Time.deltaTime;

        if (_Data._Curr气力 <= 2f)
        {
            ChangeState(Player_StateName_Type.正常移动);
        }
    }
    public override void F_棍花Up()
    {
        ChangeState(Player_StateName_Type.正常移动);
    }
}
