using UnityEngine;

/// <summary>
/// Walks towards the target at the given speed (0 stays in place) for a random time from the
/// table's chase time, then attacks.
/// </summary>
public class EnemyState_Boss_追击 : EnemyState_Boss
{
    public int _AniID_站立 = Animator.StringToHash("站立");
    public int _AniID_移动 = Animator.StringToHash("移动");
    protected float _MoveSpeed = 6;
    /// <summary>Closer than this the boss stops walking.</summary>
    protected float _停止距离 = 1.5f;

    public EnemyState_Boss_追击()
    {
    }

    public EnemyState_Boss_追击(float speed)
    {
        _MoveSpeed = speed;
    }

    public override void OnEnter()
    {
        _Ani.Play(_MoveSpeed > 0 ? _AniID_移动 : _AniID_站立);
        _Timer = Random.Range(_Data._追击时间_x, _Data._追击时间_y);
    }

    public override void OnUpdate()
    {
        F_面向目标();
        Vector2 dir = _Data._Pos_追击目标位置 - _Mono.transform.position;
        _Rb2D.velocity = _MoveSpeed > 0 && dir.magnitude > _停止距离 ? dir.normalized * _MoveSpeed : Vector2.zero;
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            _Mono.ChangeState(EnemyStateName_Type.攻击);
        }
    }

    public override void OnExit()
    {
        _Rb2D.velocity = Vector2.zero;
    }
}
