/*
 * Runs a state with the 打飞机云 object shown, where the player moves at speed 16 without turning and
 * can hold a spin that sets the ranged-immunity flag. Starting the spin needs stamina of at least
 * 1, registers a hit callback that adds 棍势 to the charge, and may enable projectile reflection.
 * The spin drains stamina until release or until it drops below 1. Hits that get through reduce
 * health directly and can switch to death.
 */
using UnityEngine;
using DG.Tweening;
using BELTELIO;



public class PlayerState_打飞机 : Player_StateBase
{
    float _棍势值;
    bool _NextState_Is死亡状态 = false;
    public PlayerState_打飞机()
    {
        _Data_Player_招式系数 = MyDataManager.F_Get_Player_招式系数(1010);
    }

    public override void OnEnter()
    {
        _Ani.Play(AniID._Player_站立);
        _Mono组件._打飞机云.SetActive(true);
        _NextState_Is死亡状态 = false;
    }
    public override void F_攻击命中回调()
    {
        _Data._Curr蓄力 += _棍势值;
    }
    public override void OnExit()
    {
        _Mono._静止玩家 = false;
        // A state change mid-spin, such as death, releases the spin too.
        F_棍花Up();
        if (!_NextState_Is死亡状态)
        {
            _Mono组件._打飞机云.SetActive(false);
        }
    }

    public override void OnUpdate()
    {
        F_PlayerMove(16, false);

        if (_Data._Is免疫远程)
        {
            // Drain is five times the coefficient per second; e.g. 棍势值 4 costs 20 stamina per
            // second.
            _Data._Curr气力 -= _Data_Player_招式系数._棍势值 * Time.deltaTime * 5f;
            if (_Data._Curr气力 < 1f)
            {
                F_棍花Up();
            }
        }
    }

    public override void F_棍花Down()
    {
        if (_Data._Is免疫远程) return;

        if (_Data._Curr气力 < 1f) return;

        _Ani.Play(AniID._Player_棍花);
        F_创建攻击命中回调(false, false);
        _Data._Is免疫远程 = true;
        if (BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(101) > 0.5f)
        {
            _Mono._m开启反弹弹道 = true;
        }
        _棍势值 = _Data_Player_招式系数._棍势值 + BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(1101);
    }

    public override void F_棍花Up()
    {
        _Ani.Play(AniID._Player_站立);
        _Mono._m开启反弹弹道 = false;
        _Data._Is免疫远程 = false;

        _Mono组件._C_攻击判断._攻击命中回调 -= F_攻击命中回调;
    }
    public override void BeAttack(AttackInfo attackInfo)
    {
        if (_Mono._静止玩家) return;

        if (_Data._Is免疫远程 && attackInfo.atk_Is远程)
        {
            // Each blocked ranged hit costs a flat 25 stamina and spawns a spark pointed from the
            // hit point toward the player.
            _Data._Curr气力 -= 25f;

            Debug.LogError("格挡弓箭");

            GameObject.Instantiate(_Mono组件._特效_火花Prefab, attackInfo.atk_Pos, Quaternion.identity).F_Init(((Vector2)_Mono组件.transform.position - attackInfo.atk_Pos).normalized);
            return;//格挡弓箭
        }

        _Data._Curr生命 -= attackInfo.atk_生命;
        _Mono._BeAttack_Pos = attackInfo.atk_Pos;
        _Mono._BeAttack_击退力度 = attackInfo.atk_击退力度;

        if (_Data._Curr生命 <= 0f)
        {
            // Marking death keeps OnExit from hiding the cloud; the death state's OnExit hides it
            // instead.
            _NextState_Is死亡状态 = true;
            _Mono.ChangeToState(Player_StateName_Type.死亡);
            EventArgs_Player_死亡.Trigger();
        }
    }
}
