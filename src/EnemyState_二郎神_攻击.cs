/*
 * Runs the attack state. Each entry either starts the one-time phase change or plays the next move
 * from the move controller, and the move 闪避玩家蓄力 runs as a short coroutine instead of an animation.
 * OnExit undoes what moves may change and ends the phase-change guard.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;


public class EnemyState_二郎神_攻击 : EnemyState_Boss
{
    EnemyAI_二郎神 _Mono_二郎神;

    Vector2 _目标位置;
    Vector2 _攻击方向;
    float _EnterDrag;
    DataInfo_Enemy招式数值 三连挥刃;
    bool _跟随移动;
    Vector2 _MoveDirSpeed;
    bool _是2阶段;
    bool _是2阶段第一次攻击;
    public override EnemyState_Base Init(Enemy_StateData_Base data)
    {
        _Mono_二郎神 = (EnemyAI_二郎神)data._Mono;
        三连挥刃 = MyDataManager.Instance._SOData_Enemy.F_招式数值(23001);
        return base.Init(data);
    }
    public override void OnUpdate()
    {
        if (_跟随移动)
        {
            // Velocity eases toward _MoveDirSpeed; at 60 fps each frame closes about 18% of the
            // gap (10.9 / 60).
            _Rb2D.velocity = Vector2.Lerp(_Rb2D.velocity, _MoveDirSpeed, Time.deltaTime * 10.9f);
        }
    }
    public override void OnEnter()
    {
        _跟随移动 = false;
        _Rb2D.velocity = Vector2.zero;
        // The entry drag is saved so OnExit can restore it after moves change it.
        _EnterDrag = _Rb2D.drag;
        _Data._Mono组件.StopAllCoroutines();
        // Phase two starts once health drops below 66% of max, for example under 660 of 1000. It
        // switches to the second move list and speed, and _转阶段中 blocks damage and 定身 until OnExit.
        // _是2阶段 keeps this to once per state instance.
        if (!_是2阶段 && _Data._Curr生命 < _Data._MaxHP * _阶段血量百分比)
        {
            _Ani.Play("攻击_招式4_二级段转阶段", 0, 0);
            _Data._Mono组件._Enemy出招控制器._List_招式名字 = _Mono_二郎神._List_招式名字_2;
            _Data._Mono组件._Ani.speed = _Mono_二郎神._二阶段速度;
            _是2阶段 = true;
            _是2阶段第一次攻击 = true;
            _Mono_二郎神._转阶段中 = true;
        }
        else
        {
            string 招式 = _Mono组件._Enemy出招控制器.F_获得一个招式();
            if (招式 == "闪避玩家蓄力")
            {
                _Mono组件.StartCoroutine(Cor_闪避玩家蓄力());
            }
            else
            {
                _Ani.Play(招式, 0, 0);
            }
        }
    }
    public override void OnExit()
    {
        _Mono_二郎神._转阶段中 = false;
        // Restores the layer, collider, body type and layer collisions (Enemy with 玩家 and 物理攻击) that
        // attack animations may change.
        _Mono组件.gameObject.layer = (int)GameData.LayerName.Enemy;
        _Data._Mono组件.StopAllCoroutines();
        _跟随移动 = false;
        _Mono组件._EnemyAni招式._跟随移动 = false;
        _Rb2D.bodyType = RigidbodyType2D.Dynamic;
        _Mono组件._Co2D_自身碰撞器.enabled = true;
        _Rb2D.drag = _EnterDrag;
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, false);
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.物理攻击, false);
    }
    protected void F_更新攻击方向()
    {
        _目标位置 = _Data._Pos_追击目标位置;
        Vector2 _自身位置 = _Mono.transform.position;
        _攻击方向 = (_目标位置 - _自身位置).normalized;
        _Mono.transform.localScale = new Vector3(_攻击方向.x > 0 ? 1 : -1, 1, 1);
    }
    protected IEnumerator Cor_闪避玩家蓄力()
    {
        _Ani.Play("闪避", 0, 0);
        _目标位置 = _Data._Pos_追击目标位置;
        Vector2 _自身位置 = _Mono.transform.position;
        _攻击方向 = (_目标位置 - _自身位置).normalized;
        _Mono.transform.localScale = new Vector3(_攻击方向.x > 0 ? 1 : -1, 1, 1);
        // The boss drops downward at 12 units per second for 0.56 s, then returns to 站立.
        _Rb2D.velocity = new Vector2(0, -12f);
        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.56f));
        _Mono.ChangeState(EnemyStateName_Type.站立);
    }
    float _阶段血量百分比 = 0.66f;

}
