using System.Collections;
using BELTELIO;
using UnityEngine;

/// <summary>
/// Death: stops, hides the bar and, after a pause, shows the victory screen, then the after-fight
/// dialogue when not seen yet, records the boss as beaten and ends the fight.
/// </summary>
public class EnemyState_Boss_死亡 : EnemyState_Boss
{
    /// <summary>Pause before the victory screen, as the four-guardian fight waits.</summary>
    protected float _得胜延迟 = 1.22f;

    public override void OnEnter()
    {
        _Data._Is死亡 = true;
        _Mono组件.StopAllCoroutines();
        F_关闭攻击判断();
        _Rb2D.velocity = Vector2.zero;
        _Mono组件._Co2D_自身碰撞器.enabled = false;
        _Ani.Play("死亡");
        _Data.F_设置UI血量(0, _Data._MaxHP, false);
        _Mono组件.StartCoroutine(Cor_得胜());
    }

    IEnumerator Cor_得胜()
    {
        yield return new WaitForSeconds(_得胜延迟);
        BELTELIO_MonoSingleton<UIManager>.Instance.F_显示得胜(_Mono组件._EnemyID, () =>
        {
            Enum_对话 对话 = _Mono._对话类型_死亡;
            if (对话 != Enum_对话.NULL && !BELTELIO_MonoSingleton<MyDataManager>.Instance.F_判断对话((int)对话))
            {
                BELTELIO_MonoSingleton<UIManager>.Instance.F_触发对话(对话, F_击败Boss);
            }
            else
            {
                F_击败Boss();
            }
        });
    }

    void F_击败Boss()
    {
        BELTELIO_MonoSingleton<MyDataManager>.Instance.F_击败Boss((int)_Mono组件._EnemyID);
        _Mono.F_Action_Boss死亡();
    }
}
