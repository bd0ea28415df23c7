/*
 * Casts the immobilize spell in two phases: a 0.18 s windup, after which the stored targets are
 * frozen, then a 0.2 s recovery before normal movement. Entering starts the cooldown and spends
 * mana up front, and the freeze length is the skill duration plus player-level buff 1401.
 */
using UnityEngine;
using BELTELIO;

public class PlayerState_定身术 : Player_StateBase
{
    float _定身时间;
    float _释放时间 = 0.18f;
    float _结束时间 = 0.38f;
    float _释放计时;
    bool _成功释放 = false;
    public PlayerState_定身术()
    {
        _Data_Player_技能 = MyDataManager.F_Get_Player_技能(101);
    }
    public override void OnEnter()
    {
        _Rb2D.velocity = Vector2.zero;
        _Ani.Play(AniID._Player_定身术);
        _释放计时 = _释放时间;
        // Recovery time is what remains after the windup: 0.38 − 0.18 = 0.2 s.
        _Timer = _结束时间 - _释放时间;
        _NextState = Player_StateName_Type.正常移动;
        _成功释放 = false;
        _Data.F_设置技能CD(_Data._定身术TimerID, _Data_Player_技能._冷却时间);
        _Data._Curr法力 -= _Data_Player_技能._法力消耗;
        _定身时间 = _Data_Player_技能._持续时间 + BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(1401);

    }

    public override void OnExit()
    {
        // Leaving before _释放计时 runs out means the spell never fired, so the exhausted sound
        // plays instead.
        if (!_成功释放)
        {
            BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_玩家_力竭();
        }
    }

    public override void OnUpdate()
    {
        if (_释放计时 > 0f)
        {
            _释放计时 -= Time.deltaTime;

            if (_释放计时 <= 0f)
            {
                _成功释放 = true;
                BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_玩家_定身术();
                // Buff 104 above 0.5 acts as a switch: on freezes every gathered target, off only
                // the single nearest one; targets of the player's own faction are skipped either
                // way.
                if (BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(104) > 0.5f)
                {
                    if (_Data._List_定身目标 != null)
                    {
                        foreach (var item in _Data._List_定身目标)
                        {
                            if (item.F_得到阵营() != _Mono._阵营)
                            {
                                item.F_定身(_定身时间);
                            }
                        }
                        // The list is cleared after use, so the next cast works only on targets
                        // gathered for it.
                        _Data._List_定身目标 = null;
                    }
                }
                else
                {
                    if (_Data._定身目标 != null)
                    {
                        if (_Data._定身目标.F_得到阵营() != _Mono._阵营)
                        {
                            _Data._定身目标.F_定身(_定身时间);
                        }
                        _Data._定身目标 = null;
                    }
                }
            }
        }
        else
        {
            // _Timer only runs once the windup ends, so the state lasts 0.38 s in total.
            _Timer -= Time.deltaTime;

            if (_Timer <= 0f)
            {
                ChangeState(_NextState);
            }
        }
    }
}
