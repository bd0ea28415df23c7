/*
 * Holds boss data with a second bar for the shield. The constructor reads the shield size, damage
 * share and break stagger time from the base values. Both UI setters return early when there is no
 * bar.
 */
using UnityEngine;


public class Enemy_StateData_二郎神 : Enemy_StateData_Boss
{
    #region Fields
    public float _护盾血量Max;//护盾血量值
    public float _Curr生命_盾;////破盾血量值
    public float _破盾僵直时间;//破盾僵直时间
    #endregion
    protected ItemUI_BossHP_二郎神 _UI_BossHP_二郎神;
    /// <summary>
    /// This is empty because the bar is given to the constructor.
    /// </summary>
    public override void F_获取血条UI() { }
    public override void F_设置UI血量(float currHP, float maxHP, bool _可见性 = true)
    {
        if (_UI_BossHP == null) { return; }
        _UI_BossHP._可见性 = _可见性;
        _UI_BossHP.F_SetVal(currHP, maxHP);
    }

    public Enemy_StateData_二郎神(EnemyAI_二郎神 mono, ItemUI_BossHP_二郎神 itemUI_BossHP_二郎神) : base(mono)
    {
        var 数值 = MyDataManager.Instance._SOData_Enemy.F_基础数值((int)_Mono组件._EnemyID2);
        // The shield damage share comes from the record's 攻击力 field, replacing the 0.8 default.
        mono._护盾承伤 = 数值._攻击力;
        _护盾血量Max = 数值._生命值;
        _UI_BossHP_二郎神 = itemUI_BossHP_二郎神;
        _UI_BossHP = itemUI_BossHP_二郎神;
        _UI_BossHP.F_设置名字(_Mono组件._EnemyID.ToString());
        _破盾僵直时间 = 数值._僵直时间;
        _Curr生命_盾 = _护盾血量Max;
        F_设置UI血量_盾(_Curr生命_盾, _护盾血量Max);
    }

    public void F_设置UI血量_盾(float currHP, float maxHP, bool _可见性 = true)
    {
        if (_UI_BossHP == null) { return; }
        _UI_BossHP._可见性 = _可见性;
        _UI_BossHP_二郎神.F_SetVal_盾(currHP, maxHP);

    }
    public override void F_销毁()
    {
        base.F_销毁();
        if (_UI_BossHP != null)
        {
            Object.Destroy(_UI_BossHP.gameObject);
        }
    }
}
