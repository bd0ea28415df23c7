using BELTELIO;
using UnityEngine;

/// <summary>
/// Boss data: adds the boss health bar taken from the HUD, named after _EnemyID.
/// </summary>
public class Enemy_StateData_Boss : Enemy_StateData_Base
{
    protected ItemUI_BossHP _UI_BossHP;

    public Enemy_StateData_Boss(EnemyAI_Boss mono) : base(mono)
    {
        F_获取血条UI();
    }

    public virtual void F_获取血条UI()
    {
        _UI_BossHP = UIManager.Instance.F_Get_ItemUI_BossHP();
        _UI_BossHP.F_设置名字(_Mono组件._EnemyID.ToString());
        F_设置UI血量(_Curr生命, _MaxHP);
    }

    public override void F_设置UI血量(float currHP, float maxHP, bool _可见性 = true)
    {
        if (_UI_BossHP == null) { return; }
        _UI_BossHP._可见性 = _可见性;
        _UI_BossHP.F_SetVal(currHP, maxHP);
    }

    /// <summary>Removes the bar with the boss.</summary>
    public override void F_销毁()
    {
        if (_UI_BossHP != null)
        {
            Object.Destroy(_UI_BossHP.gameObject);
        }
    }
}
