using UnityEngine;

/// <summary>
/// Receives the attack clips' events of a boss: hitbox on and off, follow movement on and off,
/// the brace of 不能, and the attack end back to 站立.
/// </summary>
public class EnemyAni招式 : MonoBehaviour
{
    public bool _跟随移动;
    public float _跟随速度 = 8;
    EnemyAI_Boss _Mono;
    EnemyMono组件 _Mono组件;

    void Awake()
    {
        _Mono = GetComponent<EnemyAI_Boss>();
        _Mono组件 = GetComponent<EnemyMono组件>();
    }

    /// <summary>While following, the boss eases towards the target.</summary>
    void Update()
    {
        if (!_跟随移动 || _Mono._Is被定) { return; }
        Vector2 dir = (_Mono._Data._Pos_追击目标位置 - transform.position).normalized;
        _Mono组件._Rb2D.velocity = Vector2.Lerp(_Mono组件._Rb2D.velocity, dir * _跟随速度, Time.deltaTime * 10.9f);
    }

    #region 动画事件
    public void F_开启攻击判断()
    {
        _Mono组件._C_攻击判断.gameObject.SetActive(true);
    }

    public void F_关闭攻击判断()
    {
        _Mono组件._C_攻击判断.gameObject.SetActive(false);
    }

    public void F_开启跟随移动()
    {
        _跟随移动 = true;
    }

    public void F_关闭跟随移动()
    {
        _跟随移动 = false;
        _Mono组件._Rb2D.velocity = Vector2.zero;
    }

    /// <summary>Clip events of 不能's brace (half damage, no stagger).</summary>
    public void F_开启攻击架势()
    {
        ((EnemyAI_不能)_Mono)._攻击架势 = true;
    }

    public void F_关闭攻击架势()
    {
        ((EnemyAI_不能)_Mono)._攻击架势 = false;
    }

    /// <summary>Back to 站立, only from an attack.</summary>
    public void F_攻击结束()
    {
        if (_Mono._FSM.currStateName == EnemyStateName_Type.攻击)
        {
            _Mono.ChangeState(EnemyStateName_Type.站立);
        }
    }
    #endregion
}
