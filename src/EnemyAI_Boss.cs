using System;
using System.Collections;
using BELTELIO;
using UnityEngine;

/// <summary>
/// Shared boss: builds its data lazily, runs its FSM from 站立, takes hits (damage, stagger that
/// raises its threshold, knockback), can be frozen by 定身 and ends the fight on death.
/// </summary>
public class EnemyAI_Boss : MonoBehaviour, IBeAttack, I定身术
{
    #region Data
    public virtual Enum_对话 _对话类型_见面 => Enum_对话.NULL;
    public virtual Enum_对话 _对话类型_死亡 => Enum_对话.NULL;

    public BELTELIO_FSM<EnemyStateName_Type, EnemyState_Base> _FSM;
    protected bool _首次更新Data = true;
    protected Enemy_StateData_Base _mData;
    protected Enemy_StateData_Boss _mDataBoss;

    public int _阵营 { get; set; } = (int)Enum_阵营ID.敌人;
    public Vector2 _BeAttack_Pos { get; set; }
    public float _BeAttack_击退力度 { get; set; }

    public bool _Is被定;
    /// <summary>True while the meeting dialogue is up; the boss waits.</summary>
    public bool _对话中;
    public int _AniID_受击 = Animator.StringToHash("受击");
    protected Coroutine _Cor_受击变色;
    Coroutine _Cor_定身;
    float _定身前动画速度;

    /// <summary>Raised when the fight is over (the spawner lowers its walls).</summary>
    public event Action _Action_Boss死亡;
    #endregion

    /// <summary>Built on first read, so subclasses can build their own data type.</summary>
    public virtual Enemy_StateData_Base _Data
    {
        get
        {
            if (_首次更新Data || _mData == null)
            {
                _首次更新Data = false;
                _mDataBoss = new Enemy_StateData_Boss(this);
                _mData = _mDataBoss;
            }
            return _mData;
        }
    }

    /// <summary>The FSM runs only when the boss may act.</summary>
    public virtual bool _能活动 => !_Is被定 && !_对话中;

    #region 生命周期
    protected virtual void Awake()
    {
        _FSM = new BELTELIO_FSM<EnemyStateName_Type, EnemyState_Base>();
        F_添加状态();
        _FSM.ChangeState(EnemyStateName_Type.站立);
        if (_对话类型_见面 != Enum_对话.NULL && !MyDataManager.Instance.F_判断对话((int)_对话类型_见面))
        {
            _对话中 = true;
            UIManager.Instance.F_触发对话(_对话类型_见面, () => _对话中 = false);
        }
    }

    protected virtual void Update()
    {
        if (_FSM == null || !_能活动) { return; }
        _FSM.currState?.OnUpdate();
    }

    protected virtual void OnDestroy()
    {
        _mData?.F_销毁();
    }
    #endregion

    public virtual void F_添加状态()
    {
    }

    /// <summary>Dead bosses stay dead.</summary>
    public void ChangeState(EnemyStateName_Type state)
    {
        if (_Data._Is死亡 && state != EnemyStateName_Type.死亡) { return; }
        _FSM.ChangeState(state);
    }

    #region 受击
    public virtual void BeAttack(AttackInfo attackInfo)
    {
        if (_Data._Is死亡 || _Data._Is虚幻) { return; }
        if (_Is被定)
        {
            // Frozen: flat bonus of buff 1402, then the fraction of buff 1403.
            attackInfo.atk_生命 += MyDataManager.Instance.F_Get_PlayerLevel_BuffVal(1402);
            attackInfo.atk_生命 *= 1 + MyDataManager.Instance.F_Get_PlayerLevel_BuffVal(1403);
        }
        Debug.Log($"<<{name}>>被攻击<<{attackInfo.atk_生命}>>");
        _Data._Mono组件._Rb2D.drag = _Data._StartDrag;
        _BeAttack_Pos = attackInfo.atk_Pos;
        _BeAttack_击退力度 = attackInfo.atk_击退力度;
        if (_Cor_受击变色 != null)
        {
            StopCoroutine(_Cor_受击变色);
        }
        _Cor_受击变色 = StartCoroutine(Cor_受击变色());
        F_播放受击动画();

        _Data._Curr生命 -= attackInfo.atk_生命;
        _Data.F_设置UI血量(_Data._Curr生命, _Data._MaxHP, true);
        if (_Data._Curr生命 <= 0)
        {
            GameManager.Instance.F_获得经验(_Data._击杀经验值);
            ChangeState(EnemyStateName_Type.死亡);
            return;
        }
        _Data._Curr僵直数值 += attackInfo.atk_僵直;
        if (_Data._Curr僵直数值 >= _Data._Max僵直数值)
        {
            _Data._Curr僵直数值 = 0;
            // Each stagger raises the threshold.
            _Data._Max僵直数值 += _Data._僵直数值增长;
            ChangeState(EnemyStateName_Type.僵直);
        }
        else
        {
            _Data._Mono组件._Rb2D.velocity = 0.8f * _BeAttack_击退力度 *
                new Vector2(transform.position.x > _BeAttack_Pos.x ? 1 : -1, 0);
        }
    }

    /// <summary>Flinches only while standing or chasing, so attacks are not cut off.</summary>
    public virtual void F_播放受击动画()
    {
        if (_FSM == null) { return; }
        if (_FSM.currStateName == EnemyStateName_Type.站立 || _FSM.currStateName == EnemyStateName_Type.追击)
        {
            _Data._Mono组件._Ani.Play(_AniID_受击, 0, 0);
        }
    }

    /// <summary>Flashes the model red for a moment.</summary>
    protected IEnumerator Cor_受击变色()
    {
        SpriteRenderer sr = _Data._Mono组件._SR_Model;
        sr.color = Color.red;
        yield return new WaitForSeconds(0.1f);
        sr.color = Color.white;
        _Cor_受击变色 = null;
    }
    #endregion

    #region 定身
    public int F_得到阵营()
    {
        return _阵营;
    }

    /// <summary>Freezes the boss: no FSM updates, animation stopped, then back. A boss without
    /// its own FSM (the four-guardian controller) is not frozen.</summary>
    public virtual void F_定身(float 时间)
    {
        if (_FSM == null || _Data._Is死亡) { return; }
        if (_Cor_定身 != null)
        {
            StopCoroutine(_Cor_定身);
        }
        else
        {
            _定身前动画速度 = _Data._Mono组件._Ani.speed;
        }
        _Cor_定身 = StartCoroutine(Cor_定身(时间));
    }

    IEnumerator Cor_定身(float 时间)
    {
        _Is被定 = true;
        _Data._Mono组件._Ani.speed = 0;
        _Data._Mono组件._Rb2D.velocity = Vector2.zero;
        yield return new WaitForSeconds(时间);
        _Data._Mono组件._Ani.speed = _定身前动画速度;
        _Is被定 = false;
        _Cor_定身 = null;
    }
    #endregion

    /// <summary>Ends the fight: tells the listeners and removes the boss.</summary>
    public void F_Action_Boss死亡()
    {
        _Action_Boss死亡?.Invoke();
        Destroy(gameObject);
    }
}
