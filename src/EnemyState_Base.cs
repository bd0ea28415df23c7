using System.Collections;
using BELTELIO;
using UnityEngine;

/// <summary>
/// Base of the enemy states: shortcuts to the boss, its components and a timer.
/// </summary>
public abstract class EnemyState_Base : BELTELIO_State<EnemyState_Base, Enemy_StateData_Base>
{
    protected float _Timer;
    protected EnemyAI_Boss _Mono => _Data._Mono;
    protected EnemyMono组件 _Mono组件 => _Data._Mono组件;
    protected Animator _Ani => _Mono组件._Ani;
    protected Rigidbody2D _Rb2D => _Mono组件._Rb2D;

    /// <summary>Waits the given seconds; time spent frozen by 定身 does not count.</summary>
    protected IEnumerator Cor_用于子类延迟等待(float time)
    {
        while (time > 0)
        {
            if (!_Mono._Is被定)
            {
                time -= Time.deltaTime;
            }
            yield return null;
        }
    }
}
