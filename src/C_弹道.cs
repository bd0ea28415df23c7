using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Projectile: flies straight, hits the first target of another side once and is gone; a player
/// with _m开启反弹弹道 sends it back on the player's side instead.
/// </summary>
public class C_弹道 : MonoBehaviour
{
    public int _阵营 = (int)Enum_阵营ID.敌人;
    public float _速度 = 12;
    public float _击退力度 = 5;
    public float _存在时间 = 5;
    public event Action _Event_在触发时;
    protected Vector2 _Dir;
    protected float _伤害;
    protected float _Timer;

    public void F_Init(Vector2 dir, float 伤害)
    {
        _Dir = dir.normalized;
        _伤害 = 伤害;
        _Timer = _存在时间;
    }

    protected virtual void Update()
    {
        transform.position += (Vector3)(_Dir * _速度 * Time.deltaTime);
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            Destroy(gameObject);
        }
    }

    protected virtual void OnTriggerEnter2D(Collider2D collision)
    {
        IBeAttack target = collision.GetComponentInParent<IBeAttack>();
        if (target == null || target._阵营 == _阵营) { return; }
        PlayerController pc = target as PlayerController;
        if (pc != null && pc._m开启反弹弹道)
        {
            _Dir = -_Dir;
            _阵营 = pc._阵营;
            _Timer = _存在时间;
            return;
        }
        target.BeAttack(new AttackInfo
        {
            atk_生命 = _伤害,
            atk_击退力度 = _击退力度,
            atk_Pos = transform.position,
            atk_Is远程 = true,
            atk_有僵直 = true,
            atk_可以被闪避 = true,
        });
        _Event_在触发时?.Invoke();
        Destroy(gameObject);
    }
}
