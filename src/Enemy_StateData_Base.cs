/*
 * Builds the numbers that the boss and its states read through _Data. The constructor looks up the
 * table row for the body's _EnemyID, scales health and attack by the playthrough factor, copies
 * the stand, chase and stagger times, saves the starting drag and targets the player. Both UI
 * hooks do nothing here; the boss data overrides them.
 */
using BELTELIO;
using UnityEngine;

/// <summary>
/// Shared data of an enemy FSM: stats from the enemy table row of _EnemyID, health, stagger and
/// the chase target.
/// </summary>
public class Enemy_StateData_Base : IStateData
{
    #region Fields
    public EnemyAI_Boss _Mono;
    public EnemyMono组件 _Mono组件;
    public bool _Is死亡;
    public bool _Is虚幻;
    public float _StartDrag;
    public float _Curr生命;
    public float _MaxHP;
    public float _Atk;
    public float _击杀经验值 = 100;
    public float _Curr僵直数值;
    /// <summary>
    /// BeAttack adds _僵直数值增长 after each stagger, so the threshold goes 100, 150, 200.
    /// </summary>
    public float _Max僵直数值 = 100;
    public float _僵直数值增长 = 50;
    public float _僵直时间;
    public float _站立时间_x;
    public float _站立时间_y;
    public float _追击时间_x;
    public float _追击时间_y;
    public Transform _Tsf_追击目标;
    #endregion

    /// <summary>Where the target stands now.</summary>
    public Vector3 _Pos_追击目标位置 => _Tsf_追击目标.position;

    public Enemy_StateData_Base(EnemyAI_Boss mono)
    {
        _Mono = mono;
        _Mono组件 = mono.GetComponent<EnemyMono组件>();
        var 数值 = MyDataManager.Instance._SOData_Enemy.F_基础数值((int)_Mono组件._EnemyID);
        float 加成 = MyDataManager.Instance._周目加成;
        // On the third playthrough the factor is 1 + 2 × 0.5 = 2, so a 1000-health row gives 2000.
        _MaxHP = 数值._生命值 * 加成;
        _Curr生命 = _MaxHP;
        _Atk = 数值._攻击力 * 加成;
        _僵直时间 = 数值._僵直时间;
        _站立时间_x = 数值._站立时间_x;
        _站立时间_y = 数值._站立时间_y;
        _追击时间_x = 数值._追击时间_x;
        _追击时间_y = 数值._追击时间_y;
        // BeAttack puts this drag back on every hit.
        _StartDrag = _Mono组件._Rb2D.drag;
        _Tsf_追击目标 = GameManager.Instance._PC.transform;
    }

    public virtual void F_设置UI血量(float currHP, float maxHP, bool _可见性 = true)
    {
    }

    public virtual void F_销毁()
    {
    }
}
