/*
 * Turns the player into one of four transformed forms chosen by
 * `MyDataManager.Instance._Data_SL._当前使用变身`, and turns them back when the state is left. `OnEnter`
 * takes the mana cost and builds one `PlayerState_化形Data` object. All nested form states share
 * that object. It then registers that form's states in a nested FSM and starts it in `正常移动`. Input
 * and hits that reach the outer state go to the nested FSM's current state. The data object
 * derives the form's stats from skill tables and level buffs, raises UI change events from its
 * setters, and proxies the combo fields back to the outer state. On exit the real cooldown is set,
 * the form object is hidden, and the data and FSM are cleared one second later.
 */
using DG.Tweening;
using BELTELIO;
using System.Collections.Generic;
using UnityEngine;

public class PlayerState_化形 : Player_StateBase
{
    int _当前使用化形ID;
    bool _化形中;
    BELTELIO_FSM<TypeName_化形, PlayerState_化形_Base> _FSM_化形;
    PlayerState_化形Data _Data_化形;


    public float _State_攻击连段_判定Timer;
    public int _轻攻击序号;
    public bool _重攻击衔接切手技;

    public override void OnEnter()
    {
        _当前使用化形ID = MyDataManager.Instance._Data_SL._当前使用变身;

        _Data_Player_技能 = MyDataManager.F_Get_Player_技能(_当前使用化形ID);

        // The cost comes from the skill entry fetched for this form ID on the line above.
        _Data._Curr法力 -= _Data_Player_技能._法力消耗;


        UIManager.Instance._Data._UI_InGame._InGame_Main.F_开启化形UI(_当前使用化形ID);
        // These prime the form's UI bars as full life, full `神力` and empty `蓄力`. `F_Init` later
        // writes the backing fields directly, so it raises no change events of its own.
        EventArgs_Player_化形_生命_Change.Trigger(1, 1, 1);
        EventArgs_Player_化形_神力_Change.Trigger(1, 1, 1);
        EventArgs_Player_化形_蓄力_Change.Trigger(0, 1, 1);

        _Data_化形 = new PlayerState_化形Data();
        _FSM_化形 = new BELTELIO_FSM<TypeName_化形, PlayerState_化形_Base>();
        // These links must be set before `F_Init`, because `F_获取基础数值` reads `_化形ID`,
        // `_MonoPlayer._Data` and `_PlayerState_化形._Data_Player_技能`.
        _Data_化形._MonoPlayer = _Mono;
        _Data_化形._PlayerState_化形 = this;
        _Data_化形._化形ID = _当前使用化形ID;
        _Data_化形._Mono组件Player = _Mono组件;

        // Points _Mono组件_化形 at the chosen form's component.
        if (_当前使用化形ID == (int)TypeName_化形.化形_广智)
        {
            _Data_化形._Mono组件_化形 = _Mono组件._Mono组件_广智;
            // `F_Init` runs before the per-form `OnEnter`, so the `黄龙` and `二郎神` hooks can
            // overwrite the default animation hashes it sets.
            _Data_化形.F_Init();
            F_化形_广智_OnEnter();
        }
        else if (_当前使用化形ID == (int)TypeName_化形.化形_寅虎)
        {
            _Data_化形._Mono组件_化形 = _Mono组件._Mono组件_寅虎;
            _Data_化形.F_Init();
            F_化形_寅虎_OnEnter();
        }
        else if (_当前使用化形ID == (int)TypeName_化形.化形_黄龙)
        {
            _Data_化形._Mono组件_化形 = _Mono组件._Mono组件_黄龙;
            _Data_化形.F_Init();
            F_化形_黄龙_OnEnter();
        }
        else if (_当前使用化形ID == (int)TypeName_化形.化形_二郎神)
        {
            _Data_化形._Mono组件_化形 = _Mono组件._Mono组件_二郎神;
            _Data_化形.F_Init();
            F_化形_二郎神_OnEnter();
        }
        else
        {
            // An unknown ID leaves through the outer FSM at once. The return comes before `_化形中`
            // is set, so `OnUpdate` stays idle.
            F_退出化形();
            return;
        }

        _Mono组件._SR_Model.SetAlpha(0);
        _Data_化形._Mono组件_化形.gameObject.SetActive(true);
        _Data_化形._Mono组件_化形._Ani.Play(AniName_人物.站立);

        _Data._强制退出化形 = false;
        // While the form lasts the cooldown is held at 1. `OnExit` replaces it with the real
        // value.
        _Data.F_设置技能CD(_Data._化形TimerID, 1);


        MonoBase.Instantiate(_Mono组件._GO_烟雾特效Prefab, (Vector2)_Mono组件.transform.position + new Vector2(0, 1.15f), Quaternion.identity);


        _轻攻击序号 = 1;
        _重攻击衔接切手技 = false;
        // The form's `OnEnter` hook must have registered `正常移动` before this initial change, and
        // the combo counters start fresh.
        F_化形_ChangeState(TypeName_化形.正常移动);

        // This is set last, so `OnUpdate` only ticks once the nested FSM has a current state.
        _化形中 = true;
    }


    //退出化形
    public override void OnExit()
    {
        _化形中 = false;
        UIManager.Instance._Data._UI_InGame._InGame_Main.F_关闭化形UI();

        // The level buff shortens the skill's cooldown, with a floor of 1. For example, 30 − 5
        // gives 25, and 30 − 32 gives −2, which becomes 1.
        float 实际冷却 = _Data_Player_技能._冷却时间 - MyDataManager.Instance.F_Get_PlayerLevel_BuffVal((int)TypeName_Player.化形冷却缩短);
        if (实际冷却 < 1)
        {
            实际冷却 = 1;
        }
        _Data.F_设置技能CD(_Data._化形TimerID, 实际冷却);
        _Rb2D.drag = 5;

        // Re-evaluates the low-life warning against the player's own life, since the form's setter
        // based it on form life.
        EventArgs_Player状态提示_生命过低.Trigger((_Data._Curr生命 / _Data._Max生命) < 0.2f);
        // The smoke effect only plays when the exit was not flagged as forced.
        if (!_Data._强制退出化形)
        {
            MonoBase.Instantiate(_Mono组件._GO_烟雾特效Prefab, (Vector2)_Mono组件.transform.position + new Vector2(0, 1.15f), Quaternion.identity);
        }

        _Mono组件._SR_Model.SetAlpha(1);
        if (_当前使用化形ID == (int)TypeName_化形.化形_广智)
        {
            F_化形_广智_OnExit();
        }
        else if (_当前使用化形ID == (int)TypeName_化形.化形_寅虎)
        {
            F_化形_寅虎_OnExit();
        }
        else if (_当前使用化形ID == (int)TypeName_化形.化形_黄龙)
        {
            F_化形_黄龙_OnExit();
        }
        else if (_当前使用化形ID == (int)TypeName_化形.化形_二郎神)
        {
            F_化形_二郎神_OnExit();
        }
        else
        {
            Debug.LogError("退出无效的化形状态");
        }
        // The data and nested FSM are dropped one second later through a timer on the player
        // GameObject, not at once.
        BELTELIO_TimerManager.Instance.AddTimer(_Mono.gameObject, 1, () => { _Data_化形 = null; _FSM_化形 = null; });
    }

    #region + 化形开启/退出
    void F_化形_广智_OnEnter()
    {
        // `广智` registers five states and no `格挡`. It is the only form that also changes the BGM.
        _FSM_化形.AddState(TypeName_化形.正常移动, new PlayerState_化形_正常移动().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.轻攻击, new PlayerState_化形_广智_轻攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.重攻击, new PlayerState_化形_广智_重攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.受击, new PlayerState_化形_受击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.闪避, new PlayerState_化形_广智_闪避().Init(_Data_化形));


        AudioManager.Instance.F_Play_SFX_玩家_变身广智();
        AudioManager.Instance.F_Play_BGM_广智BGM();
    }

    void F_化形_寅虎_OnEnter()
    {
        //部分化形只能按住跳跃不放才能使用
        UIManager.Instance._Data._UI_InGame._InGame_Main._MyBtn_跳跃.gameObject.SetActive(true);
        _FSM_化形.AddState(TypeName_化形.正常移动, new PlayerState_化形_寅虎_正常移动().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.轻攻击, new PlayerState_化形_寅虎_轻攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.重攻击, new PlayerState_化形_寅虎_重攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.格挡, new PlayerState_化形_寅虎_格挡().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.受击, new PlayerState_化形_受击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.闪避, new PlayerState_化形_寅虎_闪避().Init(_Data_化形));
    }
    void F_化形_黄龙_OnEnter()
    {
        //加载数据
        _Data_化形._Ani_移动ID = Animator.StringToHash("Player_移动");
        _Data_化形._Ani_站立ID = Animator.StringToHash("Player_站立");


        // `黄龙` uses the shared `受击` and `闪避` states but its own move and attack states.
        _FSM_化形.AddState(TypeName_化形.正常移动, new PlayerState_化形_黄龙_正常移动().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.轻攻击, new PlayerState_化形_黄龙_轻攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.重攻击, new PlayerState_化形_黄龙_重攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.受击, new PlayerState_化形_受击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.闪避, new PlayerState_化形_闪避().Init(_Data_化形));
    }

    void F_化形_二郎神_OnEnter()
    {
        //加载数据
        _Data_化形._Ani_移动ID = Animator.StringToHash("Player_移动");
        _Data_化形._Ani_站立ID = Animator.StringToHash("Player_站立");


        _FSM_化形.AddState(TypeName_化形.正常移动, new PlayerState_化形_二郎神_正常移动().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.轻攻击, new PlayerState_化形_二郎神_轻攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.重攻击, new PlayerState_化形_二郎神_重攻击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.受击, new PlayerState_化形_二郎神_受击().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.闪避, new PlayerState_化形_二郎神_闪避().Init(_Data_化形));
        _FSM_化形.AddState(TypeName_化形.格挡, new PlayerState_化形_二郎神_格挡().Init(_Data_化形));
    }


    void F_化形_广智_OnExit()
    {
        // This restores the BGM that `F_化形_广智_OnEnter` replaced. The other exit hooks only hide
        // their form object.
        AudioManager.Instance.F_Play_BGM_黑神话_悟空();
        _Mono组件._Mono组件_广智.gameObject.SetActive(false);
    }
    void F_化形_寅虎_OnExit()
    {
        _Mono组件._Mono组件_寅虎.gameObject.SetActive(false);
    }
    void F_化形_黄龙_OnExit()
    {
        _Mono组件._Mono组件_黄龙.gameObject.SetActive(false);
    }
    void F_化形_二郎神_OnExit()
    {
        _Mono组件._Mono组件_二郎神.gameObject.SetActive(false);
    }
    #endregion


    #region + 动作控制
    public override void F_轻攻击Down()
    {
        // Each input goes to the nested current state. The base state's handlers are empty, so a
        // form state that doesn't override one ignores that input.
        _FSM_化形.currState.F_轻攻击();
    }

    public override void F_重攻击Up()
    {
        _FSM_化形.currState.F_重攻击Up();
    }

    public override void F_重攻击Down()
    {
        _FSM_化形.currState.F_重攻击Down();
    }

    public override void F_翻滚()
    {
        _FSM_化形.currState.F_翻滚();
    }
    public override void F_跳跃Down()
    {
        _FSM_化形.currState.F_跳跃Down();
    }

    public override void F_跳跃Up()
    {
        _FSM_化形.currState.F_跳跃Up();
    }

    public override void F_化形()
    {
        Debug.LogError("尝试释放>>>>>化形");
        //进入化形
        if (_Data._IsOk_化形)
        {
            _FSM_化形.currState.F_化形();
        }
        else
        {
            EventArgs_Player状态提示.Trigger("冷却中...", _Mono组件._TipsUI);
            Debug.LogError("化形 在冷却 或 未解锁");
        }
    }
    #endregion 


    public override void OnUpdate()
    {
        if (!_化形中)
        {
            return;
        }
        // The nested state updates first. After that, `神力` drains by one per second through its
        // setter, which raises a UI event every frame.
        _FSM_化形.currState.OnUpdate();
        _Data_化形._Curr神力 -= Time.deltaTime;

        // This is the combo window. When it crosses zero, the light-attack index goes back to 1
        // and the heavy-to-switch link is cleared. For example, 0.5 with 0.1 s frames resets on
        // the fifth frame.
        if (_State_攻击连段_判定Timer > 0)
        {
            _State_攻击连段_判定Timer -= Time.deltaTime;
            if (_State_攻击连段_判定Timer <= 0)
            {
                Debug.LogError("结束连招判定");
                _轻攻击序号 = 1;
                _重攻击衔接切手技 = false;
            }
        }
    }

    public override void BeAttack(AttackInfo attackInfo)
    {
        this._FSM_化形.currState.BeAttack(attackInfo);
    }

    public virtual void F_化形_ChangeState(TypeName_化形 typeName_化形)
    {
        this._FSM_化形.ChangeState(typeName_化形);
    }

    public void F_退出化形()
    {
        // Changing the outer FSM runs this state's `OnExit`.
        this.ChangeState(Player_StateName_Type.正常移动);
    }

}


/// <summary>
/// Holds the data that one transformation's nested states share. It is created fresh on each entry
/// and must be filled before `F_Init`.
/// </summary>
public class PlayerState_化形Data :IStateData
{
    public EnemyMono组件 _Mono组件_化形;
    public PlayerMono组件 _Mono组件Player;
    public PlayerController _MonoPlayer;
    public PlayerState_化形 _PlayerState_化形;
    #region 属性
    public int _化形ID;
    public DataInfo_Player招式 _Data_Player_招式系数;
    [System.Obsolete]
    public Dictionary<string, float> _Dict_Anis_name_time;

    private float _mCurr生命;
    private float _mCurr神力;
    /// <summary>
    /// These three properties read and write the outer state's fields. That lets combo progress
    /// outlive nested state changes and lets the outer `OnUpdate` reset it.
    /// </summary>
    public int _轻攻击序号 { get => _PlayerState_化形._轻攻击序号; set => _PlayerState_化形._轻攻击序号 = value; }
    public bool _重攻击衔接切手技 { get => _PlayerState_化形._重攻击衔接切手技; set => _PlayerState_化形._重攻击衔接切手技 = value; }


    public float _State_攻击连段_判定Timer { get => _PlayerState_化形._State_攻击连段_判定Timer; set => _PlayerState_化形._State_攻击连段_判定Timer = value; }




    protected float _mCurr蓄力;


    private float _化形_攻击力;

    #region 朝向
    /// <summary>
    /// Facing and direction are read live from the player's data, not stored here.
    /// </summary>
    public bool _朝向右边 => _MonoPlayer._Data._朝向右边;
    #endregion

    private float _mMax生命;
    private float _mMax神力;
    protected float _mMax蓄力;
    public bool _释放蓄力状态;
    public bool _不可受击状态;
    public Enum_化形_重攻击 _重击选项;

    public float _闪避速度;                                         //通用闪避数据
    public float _闪避持续时间;
    public float _移动速度;                                         //通用移动数据
    public float _闪避消耗神力;
    public Rigidbody2D _Rb2D => _MonoPlayer._Data._Mono组件._Rb2D;
    public Vector2 _Dir => _MonoPlayer._Data._Dir;

    #region FSM状态动画名

    public int _Ani_移动ID;
    public int _Ani_站立ID;
    #endregion
    #endregion


    #region 数据UI变化

    public float _化形_攻击力_当前值
    {
        get { return _化形_攻击力; }    
    }

    public float _Curr生命
    {
        get => _mCurr生命;
        set
        {
            _mCurr生命 = value;
            // The warning compares against the form's own maximum. For example, 30 of 180 gives
            // 0.17, which raises the warning.
            EventArgs_Player状态提示_生命过低.Trigger(_mCurr生命 / _mMax生命 < 0.2f);
            EventArgs_Player_化形_生命_Change.Trigger(_mCurr生命, 1, _mMax生命);
        }
    }


    public float _Curr神力
    {
        get => _mCurr神力; set
        {
            _mCurr神力 = value;
            // There is no clamping here, so `神力` can drop below zero.
            EventArgs_Player_化形_神力_Change.Trigger(_mCurr神力, 1, _mMax神力);
        }
    }


    public virtual float _Curr蓄力
    {
        get
        {
            return _mCurr蓄力;
        }
        set
        {
            // Clamped to the range 0 to `_mMax蓄力`. With a max of 10, setting 12 stores 10 and
            // setting −3 stores 0.
            _mCurr蓄力 = Mathf.Clamp(value, 0, _mMax蓄力);
            Debug.LogWarning($"蓄力>>>{_mCurr蓄力}");
            EventArgs_Player_化形_蓄力_Change.Trigger(_mCurr蓄力, 1, _mMax蓄力);
        }
    }


    public float _Max蓄力
    {
        get
        {
            return _mMax蓄力;
        }
    }


    public bool _Can大招
    {
        get
        {
            // A 0.2 margin counts a nearly full charge as ready. With a max of 10, 9.8 already
            // allows the ultimate.
            return (_mCurr蓄力 >= _mMax蓄力 - 0.2f);
        }
    }
    #endregion
    #region 数据 菜单设置

    /// <summary>
    /// 初始化化形数据
    /// </summary>
    public void F_Init()
    {
        // These are the default animator hashes. Two form hooks replace them after this runs.
        _Ani_移动ID = Animator.StringToHash("移动");
        _Ani_站立ID = Animator.StringToHash("站立");
        F_获取基础数值();



        // The backing fields are written directly, so no change events fire during initialisation.
        _mCurr生命 = _mMax生命;
        _mCurr神力 = _mMax神力;
        _mCurr蓄力 = 0;

        _释放蓄力状态 = false;
        _不可受击状态 = false;
        _重击选项 = Enum_化形_重攻击.普通;

    }


    /// <summary>
    /// 化形强度加点
    /// </summary>
    private void F_获取基础数值()
    {
        // `OnUpdate` drains `神力` one per second, so this maximum works as seconds of form time.
        // For example, a duration of 20 plus a buff of 5 gives 25 s.
        _mMax神力 = _PlayerState_化形._Data_Player_技能._持续时间 + MyDataManager.Instance.F_Get_PlayerLevel_BuffVal((int)TypeName_Player.化形持续时间);

        // Each form reads two table rows: ID × 100 + 50 and the next one. Form ID 3 would read 350
        // and 351.
        int _player技能ID = _化形ID * 100 + 50;
        float _化形强度 = MyDataManager.Instance.F_Get_PlayerLevel_BuffVal((int)TypeName_Player.变身强度提高);
        DataInfo_Player招式 _Data_主动 = MyDataManager.F_Get_Player_招式系数(_player技能ID);
        DataInfo_Player招式 _Data_移动 = MyDataManager.F_Get_Player_招式系数(_player技能ID + 1);
        // Level strength scales both life and attack. A strength of 2 with `_僵直伤害` 0.1 gives 1.2.
        float _激化伤害 = 1 + _化形强度 * _Data_移动._僵直伤害;
        // Form life is the player's max life × the active row's `_伤害系数` × the multiplier. For
        // example, 100 × 1.5 × 1.2 = 180.
        _mMax生命 = _MonoPlayer._Data._Max生命 * _Data_主动._伤害系数 * _激化伤害;                       //伤害系数
        _化形_攻击力 = _MonoPlayer._Data._攻击力 * _Data_主动._气力消耗 * _激化伤害;                       //气力消耗

        // The remaining stats are taken from the two rows' fields as the trailing notes mark.
        _mMax蓄力 = _Data_主动._僵直伤害;                          //大招伤害点数
        _闪避速度 = _Data_主动._棍势值;                           //闪避速度
        _闪避持续时间 = _Data_主动._击退力度;


        _移动速度 = _Data_移动._伤害系数;
        _闪避消耗神力 = _Data_移动._气力消耗;

        Debug.LogWarning($"当前化形加点强度:{_化形强度}>>生命值:{_mMax生命}>>攻击力:{_化形_攻击力}");
    }
    #endregion


    #region 数据 菜单动作

    public void F_退出化形()
    {
        _PlayerState_化形.F_退出化形();
    }

    /// <summary>
    /// 普通移动状态, 统一动画名
    /// </summary>
    public void F_Move()
    {

        // The move animation plays when `F_PlayerMove` returns true, and the standing animation
        // plays otherwise.
        if (this._PlayerState_化形.F_PlayerMove(_移动速度))
        {
            _Mono组件_化形._Ani.Play(_Ani_移动ID);
        }
        else
        {
            _Mono组件_化形._Ani.Play(_Ani_站立ID);
        }
    }
    /// <summary>
    /// 普通移动状态, 统一动画名
    /// </summary>
    public void F_Move_不播放动画()
    {
        this._PlayerState_化形.F_PlayerMove(_移动速度);
    }

    #endregion
    [System.Obsolete]
    public void F_获取动画长度()
    {
    }

    [System.Obsolete]
    //将伤害添加到化形棒子上
    public void F_设置攻击()
    {
        F_设置攻击(_Data_Player_招式系数);
    }


    //将伤害添加到化形棒子上
    public void F_设置攻击(DataInfo_Player招式 player招式, bool 是蓄力攻击 = false)
    {
        // Stores the move for the parameterless overload. Damage is form attack × move
        // coefficient, so 50 × 1.4 gives 70. The move's `气力消耗` is taken from `神力`, which shortens
        // the remaining form time.
        _Data_Player_招式系数 = player招式;
        _Mono组件_化形._C_攻击判断._伤害 = _化形_攻击力 * player招式._伤害系数;
        _Mono组件_化形._C_攻击判断._僵直伤害 = player招式._僵直伤害;
        _Mono组件_化形._C_攻击判断._击退力度 = player招式._击退力度;

        _Mono组件_化形._C_攻击判断._是蓄力攻击 = 是蓄力攻击;
        _Curr神力 -= player招式._气力消耗;
    }

    public virtual void BeAttack(AttackInfo attackInfo)
    {
        // While `_不可受击状态` is set, the hit is ignored completely.
        if (this._不可受击状态)
        {
            return;
        }
        _MonoPlayer._BeAttack_Pos = attackInfo.atk_Pos;
        _MonoPlayer._BeAttack_击退力度 = attackInfo.atk_击退力度;
        if (_释放蓄力状态)
        {
            // While charging, damage is scaled by `蓄力状态承受伤害` and never staggers. For example, 40 ×
            // 0.5 takes 20.
            _Curr生命 -= attackInfo.atk_生命 * _MonoPlayer._Data.蓄力状态承受伤害;
            if (_Curr生命 <= 0)
            {
                F_退出化形();
                return;
            }
        }
        else
        {
            _Curr生命 -= attackInfo.atk_生命;
            if (_Curr生命 <= 0)
            {
                // When life reaches zero the form ends before any stagger is applied.
                F_退出化形();
                return;
            }

            if (attackInfo.atk_有僵直)
            {
                // Only an uncharged hit that carries `atk_有僵直` switches to `受击`.
                this._PlayerState_化形.F_化形_ChangeState(TypeName_化形.受击);
            }
        }


    }
}



/// <summary>
/// The base nested state leaves every input handler empty, so each form state overrides only what
/// it uses. Hits go to the shared data's `BeAttack` unless a state overrides that.
/// </summary>
public class PlayerState_化形_Base : BELTELIO_State<PlayerState_化形_Base, PlayerState_化形Data>
{
    public float _Timer;
    public virtual void F_化形_ChangeState(TypeName_化形 typeName)
    {
        this._Data._PlayerState_化形.F_化形_ChangeState(typeName);
    }


    public virtual void F_轻攻击()
    {

    }

    public virtual void F_重攻击Up()
    {
    }

    public virtual void F_重攻击Down()
    {
    }

    public virtual void F_翻滚()
    {
    }


    public virtual void F_化形()
    {
    }

    public virtual void F_棍花Down()
    {
    }
    public virtual void F_棍花Up()
    {
    }
    public virtual void F_跳跃Down()
    {
    }

    public virtual void F_跳跃Up()
    {
    }


    public virtual void BeAttack(AttackInfo attackInfo)
    {
        this._Data.BeAttack(attackInfo);
    }
}
