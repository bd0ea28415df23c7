using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Data shared by the player's states: stats, flags, skill cooldowns and the default hit handling.
/// </summary>
public class Player_StateData
{
    #region 组件
    public PlayerController _Mono;
    public PlayerMono组件 _Mono组件;
    #endregion

    #region 属性
    public float _攻击力;
    public float _Max生命;
    public float _Max气力;
    public float _Max法力;
    public int _Max酒;
    private float _mCurr生命;
    public float _Curr气力;
    public float _Curr法力;
    public float _Curr蓄力;
    public int _Curr酒;
    public int _Curr豆子;
    public float _葫芦_恢复;
    public float 蓄力状态承受伤害;
    public float _默认受击时长;
    public float _本次受击时长;
    public bool _本次硬直是虚弱动作;

    /// <summary>Each change sends the low-health tip.</summary>
    public float _Curr生命
    {
        get => _mCurr生命;
        set
        {
            _mCurr生命 = value;
            EventArgs_Player状态提示_生命过低.Trigger(_mCurr生命 / _Max生命 < 0.2f);
        }
    }
    #endregion

    #region 状态标记
    public Vector2 _Dir;
    public bool _朝向右边 = true;
    public bool _可以受击 = true;
    public bool _Is死亡;
    public bool _Is免疫远程;
    public bool _强制退出化形;
    public bool _重攻击衔接切手技;
    public bool _释放蓄力状态;
    public bool _已经触发四姐名刀;
    public bool _名刀司命;
    public float _State_攻击连段_判定Timer;
    public Player_StateName_Type _State_攻击连段_判定 = Player_StateName_Type.轻棍1;
    public Dictionary<string, float> _Dict_AniName_time;
    public List<I定身术> _List_定身目标;
    public I定身术 _定身目标;
    #endregion

    #region 技能冷却
    public int _定身术TimerID = 101;
    public int _聚形散气TimerID = 102;
    public int _身外身法TimerID = 103;
    public int _精魄TimerID = 104;
    public int _出租云TimerID = 105;
    public int _AKTimerID = 106;
    public int _化形TimerID = 201;
    private readonly Dictionary<int, float> _Dict_技能CD = new Dictionary<int, float>();

    public bool _IsOk_定身术 => F_冷却完毕(_定身术TimerID);
    public bool _IsOk_聚形散气 => F_冷却完毕(_聚形散气TimerID);
    public bool _IsOk_身外身法 => F_冷却完毕(_身外身法TimerID);
    public bool _IsOk_精魄 => F_冷却完毕(_精魄TimerID);
    public bool _IsOk_出租云 => F_冷却完毕(_出租云TimerID);
    public bool _IsOk_AK => F_冷却完毕(_AKTimerID);
    public bool _IsOk_化形 => F_冷却完毕(_化形TimerID);

    /// <summary>Off cooldown and enough mana for the form in the save.</summary>
    public bool _IsOk_化形_判断法力 => _IsOk_化形 && _Curr法力 >= (MyDataManager.F_Get_Player_技能(MyDataManager.Instance._Data_SL._当前使用变身)?._法力消耗 ?? 0f);
    #endregion

    public Player_StateData(PlayerController mono, PlayerMono组件 mono组件)
    {
        _Mono = mono;
        _Mono组件 = mono组件;
        _Dict_AniName_time = MyDataManager.Instance._Dict_动画时长;
        F_初始化属性(true);
    }

    #region 方法
    public void F_设置技能CD(int timerID, float cd)
    {
        _Dict_技能CD[timerID] = cd;
    }

    public bool F_冷却完毕(int timerID)
    {
        return !_Dict_技能CD.TryGetValue(timerID, out float cd) || cd <= 0f;
    }

    /// <summary>Counts the cooldowns and the combo window down; called by the controller each frame.</summary>
    public void F_Update(float dt)
    {
        foreach (int id in new List<int>(_Dict_技能CD.Keys))
        {
            _Dict_技能CD[id] -= dt;
        }
        if (_State_攻击连段_判定Timer > 0f)
        {
            _State_攻击连段_判定Timer -= dt;
            if (_State_攻击连段_判定Timer <= 0f)
            {
                _State_攻击连段_判定 = Player_StateName_Type.轻棍1;
            }
        }
    }

    /// <summary>Base stats; with 回满 the meters are filled, the gourd refilled and death cleared.</summary>
    public void F_初始化属性(bool 回满)
    {
        _攻击力 = 50f;
        _Max生命 = 100f;
        _Max气力 = 100f;
        _Max法力 = 100f;
        _Max酒 = 3;
        _葫芦_恢复 = 0.3f;
        蓄力状态承受伤害 = 0.5f;
        _默认受击时长 = 0.4f;
        if (回满)
        {
            _Curr生命 = _Max生命;
            _Curr气力 = _Max气力;
            _Curr法力 = _Max法力;
            _Curr酒 = _Max酒;
            _Is死亡 = false;
        }
    }

    public void F_触发所有事件()
    {
        _Curr生命 = _mCurr生命;
    }

    /// <summary>The one-time revive: once.</summary>
    public bool F_可以触发四姐名刀()
    {
        return !_已经触发四姐名刀;
    }

    /// <summary>Move-speed bonus of the level buffs (0.2 makes 10 into 12).</summary>
    public float F_牢马额外移动速度()
    {
        return MyDataManager.Instance.F_Get_PlayerLevel_BuffVal(1201);
    }

    /// <summary>Default hit: ignored while untouchable, in the revive window, dead, or ranged during the spin; health, knockback, then death or stagger.</summary>
    public void BeAttack(AttackInfo attackInfo)
    {
        if (!_可以受击 || _名刀司命 || _Is死亡 || (_Is免疫远程 && attackInfo.atk_Is远程))
        {
            return;
        }
        _Curr生命 -= attackInfo.atk_生命;
        _Mono._BeAttack_Pos = attackInfo.atk_Pos;
        _Mono._BeAttack_击退力度 = attackInfo.atk_击退力度;
        if (_Curr生命 <= 0f)
        {
            _Mono.ChangeToState(Player_StateName_Type.死亡);
            EventArgs_Player_死亡.Trigger();
        }
        else if (attackInfo.atk_有僵直)
        {
            _本次受击时长 = attackInfo.atk_僵直;
            _本次硬直是虚弱动作 = attackInfo.atk_强破坏力;
            _Mono.ChangeToState(Player_StateName_Type.受击);
        }
    }
    #endregion
}
