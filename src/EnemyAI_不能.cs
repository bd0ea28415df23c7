/*
 * A boss enemy that registers shared boss states plus its own attack state in the state machine,
 * and overrides how it takes damage. BeAttack ignores hits while _无敌 is set, after death or while
 * _Is虚幻 is set. Otherwise it scales damage, flashes the sprite, lowers health and then picks one
 * of three outcomes: death, stagger or knockback. While _攻击架势 is set, damage is halved and stagger
 * never changes state. F_定身 does nothing while _转阶段 is set.
 */
using BELTELIO;
using UnityEngine;

public class EnemyAI_不能 : EnemyAI_Boss
{
    /// <summary>
    /// The meeting dialogue type is set, but death uses Enum_对话.NULL.
    /// </summary>
    public override Enum_对话 _对话类型_见面 => Enum_对话.不能前置对话;
    public override Enum_对话 _对话类型_死亡 => Enum_对话.NULL;
    public bool _攻击架势;
    [HideInInspector]
    public bool _无敌;
    public bool _转阶段;
    
    /// <summary>
    /// The attack slot gets this unit's own EnemyState_不能_攻击, while the other four states are the
    /// shared boss ones.
    /// </summary>
    public override void F_添加状态()
    {
        _FSM.AddState(EnemyStateName_Type.站立, new EnemyState_Boss_站立().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.僵直, new EnemyState_Boss_受击().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.死亡, new EnemyState_Boss_死亡().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.追击, new EnemyState_Boss_追击().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.攻击, new EnemyState_不能_攻击().Init(_Data));
    }


    public override void BeAttack(AttackInfo attackInfo)
    {
        // These early returns skip everything below, so no flash, damage, stagger or knockback
        // happens.
        if (_无敌)
        {
            return;
        }

        if (_Data._Is死亡)
        {
            return;
        }

        if (_Data._Is虚幻)
        {
            return;
        }

        if (_Is被定)
        {
            Debug.Log($"<<{this.name}>>_Is被定前_被攻击<<{attackInfo.atk_生命}>>");
            // The level buff is added first, then applied as a multiplier. For example, 100 damage
            // with buff 1402 = 20 and buff 1403 = 0.5 gives (100 + 20) × 1.5 = 180.
            attackInfo.atk_生命 += BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(1402);
            attackInfo.atk_生命 *= 1 + BELTELIO_MonoSingleton<MyDataManager>.Instance.F_Get_PlayerLevel_BuffVal(1403);
        }
        Debug.Log($"<<{this.name}>>被攻击<<{attackInfo.atk_生命}>>");

        _Data._Mono组件._Rb2D.drag = _Data._StartDrag;

        _BeAttack_Pos = attackInfo.atk_Pos;
        _BeAttack_击退力度 = attackInfo.atk_击退力度;

        // The running flash coroutine is stopped so rapid hits restart the colour effect instead
        // of stacking it.
        if (_Cor_受击变色 != null)
        {
            StopCoroutine(_Cor_受击变色);
        }

        _Cor_受击变色 = StartCoroutine(Cor_受击变色());
        if (_攻击架势)
        {
            _Data._Curr生命 -= attackInfo.atk_生命 * 0.5f;
        }
        else
        {
            _Data._Curr生命 -= attackInfo.atk_生命;
        }
        _Data.F_设置UI血量(_Data._Curr生命, _Data._MaxHP, true);


        // On death, experience is granted and stagger is no longer accumulated.
        if (_Data._Curr生命 <= 0)
        {
            BELTELIO_MonoSingleton<GameManager>.Instance.F_获得经验(_Data._击杀经验值);
            ChangeState(EnemyStateName_Type.死亡);
        }
        else
        {
            // Stagger builds up even in attack stance, but the threshold is only checked outside
            // it.
            _Data._Curr僵直数值 += attackInfo.atk_僵直;

            if(_攻击架势)
            {
                // Knockback is horizontal only and pushes away from the attacker's x position.
                // When the x values are equal, the push goes to -1.
                _Data._Mono组件._Rb2D.velocity = 0.8f * _BeAttack_击退力度 *
                    new Vector2(transform.position.x > _BeAttack_Pos.x ? 1 : -1, 0);
            }
            else
            {
                if (_Data._Curr僵直数值 >= _Data._Max僵直数值)
                {
                    // Each stagger raises the threshold. For example, a max of 100 with growth of
                    // 50 means the next stagger needs 150.
                    _Data._Curr僵直数值 = 0;
                    _Data._Max僵直数值 += _Data._僵直数值增长;
                    ChangeState(EnemyStateName_Type.僵直);
                }
                else
                {
                    _Data._Mono组件._Rb2D.velocity = 0.8f * _BeAttack_击退力度 *
                        new Vector2(transform.position.x > _BeAttack_Pos.x ? 1 : -1, 0);
                }
            }
        }
    }



    public override void F_定身(float 时间)
    {
        if (_转阶段)
        {
            return;
        }
        base.F_定身(时间);
    }

}
