using BELTELIO;
using UnityEngine;

/// <summary>
/// Attack of 不能: plays a move from the list facing the target; the clip's events drive the
/// hitbox and end the attack.
/// </summary>
public class EnemyState_不能_攻击 : EnemyState_Boss
{
    DataInfo_Enemy招式数值 _招式数值;

    public override EnemyState_Base Init(Enemy_StateData_Base data)
    {
        _招式数值 = BELTELIO_MonoSingleton<MyDataManager>.Instance._SOData_Enemy.F_招式数值(23001);
        return base.Init(data);
    }

    public override void OnEnter()
    {
        _Rb2D.velocity = Vector2.zero;
        F_面向目标();
        _Mono组件._C_攻击判断._伤害 = _Data._Atk * _招式数值._伤害系数;
        _Mono组件._C_攻击判断._击退力度 = _招式数值._击退力度;
        string 招式名字 = _Mono组件._Enemy出招控制器.F_获得一个招式();
        _Ani.Play(招式名字, 0, 0f);
    }

    public override void OnExit()
    {
        F_关闭攻击判断();
        _Mono组件._EnemyAni招式._跟随移动 = false;
        ((EnemyAI_不能)_Mono)._攻击架势 = false;
        _Rb2D.velocity = Vector2.zero;
    }
}
