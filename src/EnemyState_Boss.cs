using UnityEngine;

/// <summary>
/// Base of the boss states.
/// </summary>
public abstract class EnemyState_Boss : EnemyState_Base
{
    /// <summary>Turns the boss towards the target.</summary>
    protected void F_面向目标()
    {
        _Mono.transform.localScale = new Vector3(_Data._Pos_追击目标位置.x > _Mono.transform.position.x ? 1 : -1, 1, 1);
    }

    /// <summary>Switches the attack hitbox off, as a clip change would.</summary>
    protected void F_关闭攻击判断()
    {
        if (_Mono组件._C_攻击判断 != null)
        {
            _Mono组件._C_攻击判断.gameObject.SetActive(false);
        }
    }
}
