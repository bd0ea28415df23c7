using UnityEngine;

/// <summary>
/// Stagger: plays the boss's hit clip facing the attacker for the table's stagger time, then
/// stands.
/// </summary>
public class EnemyState_Boss_受击 : EnemyState_Boss
{
    public override void OnEnter()
    {
        F_关闭攻击判断();
        _Ani.Play(_Mono._AniID_受击);
        _Mono.transform.localScale = new Vector3(_Mono._BeAttack_Pos.x > _Mono.transform.position.x ? 1 : -1, 1, 1);
        _Timer = _Data._僵直时间;
    }

    public override void OnUpdate()
    {
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            _Mono.ChangeState(EnemyStateName_Type.站立);
        }
    }
}
