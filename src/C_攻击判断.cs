using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Trigger hitbox: hits each IBeAttack of another side once per enabling with its damage,
/// knockback and stagger, and raises _攻击命中回调 on every hit.
/// </summary>
public class C_攻击判断 : MonoBehaviour
{
    #region 顺劈版攻击判断
    public int _阵营 = (int)Enum_阵营ID.敌人;
    public float _伤害 = 20;
    public float _击退力度 = 20;
    public float _僵直伤害;
    public bool _是蓄力攻击;
    public bool _是强破坏力;
    public bool _是地面伤害;
    public event Action _攻击命中回调 = () => { };
    protected HashSet<IBeAttack> _Hash_本次受击人员 = new HashSet<IBeAttack>();
    #endregion

    void OnEnable()
    {
        _Hash_本次受击人员.Clear();
    }

    public void F_清空回调()
    {
        _攻击命中回调 = () => { };
    }

    protected virtual void OnTriggerEnter2D(Collider2D collision)
    {
        IBeAttack target = collision.GetComponentInParent<IBeAttack>();
        if (target == null || target._阵营 == _阵营 || !_Hash_本次受击人员.Add(target)) { return; }
        // Knockback pushes away from the attacker's root, not from the hitbox centre.
        target.BeAttack(new AttackInfo
        {
            atk_生命 = _伤害,
            atk_僵直 = _僵直伤害,
            atk_击退力度 = _击退力度,
            atk_Pos = transform.root.position,
            atk_Is地面 = _是地面伤害,
            atk_强破坏力 = _是强破坏力,
            atk_是蓄力攻击 = _是蓄力攻击,
            atk_有僵直 = true,
            atk_可以被闪避 = true,
        });
        _攻击命中回调?.Invoke();
    }
}
