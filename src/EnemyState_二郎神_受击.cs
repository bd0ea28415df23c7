/*
 * Runs the stagger state: the boss faces the attacker and waits a timer, then returns to 站立,
 * refilling a broken shield on exit.
 */
using UnityEngine;


public class EnemyState_二郎神_受击 : EnemyState_Boss
{
    EnemyAI_二郎神 _Mono_二郎神;

    public int _AniID_受击 = Animator.StringToHash("僵直");
    //僵直方式
    bool _需要回满盾;
    public override EnemyState_Base Init(Enemy_StateData_Base data)
    {
        _Mono_二郎神 = data._Mono as EnemyAI_二郎神;
        return base.Init(data);
    }
    public override void OnEnter()
    {
        _Ani.Play(_AniID_受击);
        _Mono.transform.localScale = new Vector3(_Mono._BeAttack_Pos.x > _Mono.transform.position.x ? 1 : -1, 1,1);
        // A broken shield (at or below 0) uses the break stagger time and marks the shield for
        // refill in OnExit.
        if (_Mono_二郎神._Data_二郎神._Curr生命_盾 > 0)
        {
            _Timer = _Data._僵直时间;
            _需要回满盾 = false;
        }
        else
        {
            _Timer = _Mono_二郎神._Data_二郎神._破盾僵直时间;
            _需要回满盾 = true;
        }

    }
    public override void OnExit()
    {
        if (_需要回满盾)
        {
            _Mono_二郎神._Data_二郎神._Curr生命_盾 = _Mono_二郎神._Data_二郎神._护盾血量Max;
        }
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
