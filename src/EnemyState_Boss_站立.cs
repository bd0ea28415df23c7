using UnityEngine;

/// <summary>
/// Stands facing the target for a random time from the table's stand time, then chases.
/// </summary>
public class EnemyState_Boss_站立 : EnemyState_Boss
{
    public int _AniID_站立 = Animator.StringToHash("站立");

    public override void OnEnter()
    {
        F_关闭攻击判断();
        _Rb2D.velocity = Vector2.zero;
        _Ani.Play(_AniID_站立);
        F_面向目标();
        _Timer = Random.Range(_Data._站立时间_x, _Data._站立时间_y);
    }

    public override void OnUpdate()
    {
        F_面向目标();
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            _Mono.ChangeState(EnemyStateName_Type.追击);
        }
    }
}
