/*
 * Serves as the base state for the player's state machine, forwarding movement and state changes
 * to the PlayerController held in the shared state data. By default a state lasts one second:
 * OnUpdate counts _Timer down and then switches to _NextState, which is 正常移动 unless a derived
 * state changes it. Attack setup copies the move's damage and stagger values onto the attack
 * checker, deducts its 气力 cost and subscribes F_攻击命中回调. A hit then adds the move's 棍势值 to 蓄力. The
 * input handlers are empty virtual hooks for derived states to override.
 */
using DG.Tweening;
using BELTELIO;
using UnityEngine;

public class Player_StateBase : BELTELIO_State<Player_StateBase, Player_StateData>
{
    public float                _Timer;
    public DataInfo_Player招式  _Data_Player_招式系数;
    public DataInfo_Player技能  _Data_Player_技能;

    public PlayerController  _Mono => _Data._Mono;
    public PlayerMono组件    _Mono组件 => _Data._Mono组件;
    public Rigidbody2D       _Rb2D     => _Mono组件._Rb2D;
    public Animator          _Ani      => _Mono组件._Ani;

    public Player_StateName_Type _NextState;
    public bool                  _Is继续跳跃 = false;
    public bool                  _Is继续翻滚 = false;

    public void ChangeToState(Player_StateName_Type state)
    {
        _Mono.ChangeToState(state);
    }

    public void ChangeState(Player_StateName_Type state)
    {
        _Mono.ChangeState(state);
    }

    public bool F_PlayerMove(float speed, bool can转向 = true)
    {
        return _Mono.F_PlayerMove(speed, can转向);
    }

    public void F_玩家转向(float x)
    {
        _Mono.F_玩家转向(x);
    }

    public override void OnEnter()
    {
        // OnEnter runs again on every entry, so re-entering resets the countdown to one second and
        // the next state to 正常移动.
        _Timer = 1;
        _NextState = Player_StateName_Type.正常移动;
    }

    public override void OnExit()
    {
    }

    public override void OnUpdate()
    {
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            ChangeState(_NextState);
        }
    }

    #region 攻击创建回调

    /// <summary>
    /// This overload uses the state's own _Data_Player_招式系数.
    /// </summary>
    public virtual void F_创建攻击命中回调(bool 是强破坏力 = false, bool 是蓄力攻击 = false) { F_创建攻击命中回调(_Data_Player_招式系数, 是强破坏力, 是蓄力攻击); }

    public virtual void F_创建攻击命中回调(DataInfo_Player招式 Data_Player招式_系数, bool 是强破坏力 = false, bool 是蓄力攻击 = false)
    {
        // Damage is the attack power times the move's multiplier; for example, 攻击力 50 × 伤害系数 1.5
        // gives 75.
        _Mono组件._C_攻击判断._伤害 = _Data._攻击力 * Data_Player招式_系数._伤害系数;
        _Data._Curr气力 -= Data_Player招式_系数._气力消耗;
        _Mono组件._C_攻击判断._攻击命中回调 += F_攻击命中回调;
        _Mono组件._C_攻击判断._僵直伤害 = Data_Player招式_系数._僵直伤害;
        _Mono组件._C_攻击判断._是强破坏力 = 是强破坏力;
    }

    /// <summary>
    /// 棍势值 is always read from _Data_Player_招式系数, even when the attack was set up with other
    /// coefficients.
    /// </summary>
    public virtual void F_攻击命中回调()
    { _Data._Curr蓄力 += _Data_Player_招式系数._棍势值; }

    #endregion



    #region 输入调用回调

    public virtual void F_喝酒() { }
    public virtual void F_棍花Down() { }
    public virtual void F_棍花Up() { }
    public virtual void F_跳跃Down() { }
    public virtual void F_跳跃Up() { }
    public virtual void F_轻攻击Down() { }
    public virtual void F_轻攻击Up() { }
    public virtual void F_重攻击Down() { }
    public virtual void F_重攻击Up() { }
    public virtual void F_翻滚() { }
    public virtual void F_定身术() { }
    public virtual void F_隐身() { }
    public virtual void F_猴子猴孙() { }
    public virtual void F_化形() { }
    public virtual void F_精魄() { }
    public virtual void F_装备AK() { }
    public virtual void F_出租云()    { }
    public virtual void F_拿起爆竹()  { }
    public virtual void F_特殊操作_1() { }

    #endregion

    /// <summary>
    /// 跳跃
    /// </summary>
    public virtual void F_外部施加跳跃高度 (float 高度) { }

    /// <summary>
    /// 被攻击
    /// </summary>
    public virtual void BeAttack(AttackInfo attackInfo)
    {
        // Hits are handled by the shared state data unless a derived state overrides this.
        _Data.BeAttack(attackInfo);
    }
}
