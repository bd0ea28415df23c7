/*
 * A two-phase boss whose attack state switches it to phase two once health drops below 53% of max.
 * The AI sets the phase-one move list when its states are registered. On its first attack entry
 * below the threshold, the attack state swaps in the phase-two moves and "_火" animations and
 * starts a hidden three-dash charge. During the charge, _转阶段中 makes the AI ignore hits and 定身.
 * After the switch, moves come from the controller, and "黑风冲刺" reruns the same charge. OnExit
 * undoes whatever the charge may have changed, so leaving the state early still restores the boss.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using BELTELIO;
using UnityEngine.Accessibility;


public class EnemyAI_黑熊精 : EnemyAI_Boss
{
    [HideInInspector]
    public bool _是2阶段;
    /// <summary>
    /// List 1 goes to the move controller in F_添加状态, and list 2 replaces it in F_设置转阶段后的招式.
    /// </summary>
    public List<string> _List_招式名字_1;
    public List<string> _List_招式名字_2;

    public Transform _Tsf_双手砸地_巨大;
    public GameObject _GO_砸地特效_巨大;

    public ParticleSystem _PS_黑风;
    public ParticleSystem _PS_扩散;
    public override void F_添加状态()
    {
        _FSM.AddState(EnemyStateName_Type.站立, new EnemyState_Boss_站立().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.僵直, new EnemyState_Boss_受击().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.死亡, new EnemyState_Boss_死亡().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.追击, new EnemyState_Boss_追击(14).Init(_Data));
        _FSM.AddState(EnemyStateName_Type.攻击, new EnemyState_黑熊精_攻击().Init(_Data));
        // The flag is cleared at setup so hits and 定身 are accepted from the start.
        _转阶段中 = false;
        _Data._Mono组件._Enemy出招控制器._List_招式名字 = _List_招式名字_1;
    }
    /// <summary>
    /// The casts assume the standing and chase states registered in F_添加状态, so this must run after
    /// that method. Hit, standing and movement animations switch to their "_火" variants.
    /// </summary>
    public void F_设置转阶段后的招式()
    {
        _Data._Mono组件._Enemy出招控制器._List_招式名字 = _List_招式名字_2;
        _AniID_受击 = Animator.StringToHash("受击_火");
        (_FSM.states[EnemyStateName_Type.站立]as EnemyState_Boss_站立)._AniID_站立 = Animator.StringToHash("站立_火");
        (_FSM.states[EnemyStateName_Type.追击] as EnemyState_Boss_追击)._AniID_站立 = Animator.StringToHash("站立_火");
        (_FSM.states[EnemyStateName_Type.追击] as EnemyState_Boss_追击)._AniID_移动 = Animator.StringToHash("移动_火");
    }
    public bool _转阶段中;
    public void F_Ani_生成_咋地特效_巨大()
    {
        // The effect is spawned unparented, at the marker's world position, with no rotation.
        Instantiate(_GO_砸地特效_巨大, _Tsf_双手砸地_巨大.position, Quaternion.identity);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void F_定身(float 时间)
    {
        if (_转阶段中)
        {
            return;
        }
        base.F_定身(时间);
    }

    /// <summary>
    /// Hits are fully ignored during the charge, including the base flash and damage.
    /// </summary>
    public override void BeAttack(AttackInfo attackInfo)
    {
        if (_转阶段中)
        {
            return;
        }
        base.BeAttack(attackInfo);
    }
}

public class EnemyState_黑熊精_攻击 : EnemyState_Boss
{
    private EnemyAI_黑熊精 _Mono_黑熊精;
    DataInfo_Enemy招式数值 三连挥刃;
    private Vector2 _目标位置;
    private Vector2 _攻击方向;
    private float _EnterDrag;
    private bool _跟随移动;
    private Vector2 _MoveDirSpeed;
    private Coroutine _Cor_转阶段;
    /// <summary>
    /// For example, with MaxHP 1000 the phase switch happens when health is below 530.
    /// </summary>
    private float _血量百分比_2 = 0.53f;
    public override EnemyState_Base Init(Enemy_StateData_Base data)
    {
        _Mono_黑熊精 = (EnemyAI_黑熊精)data._Mono;
        // Move data 23001 supplies the damage coefficient and knockback for the charge's hitbox.
        三连挥刃 = BELTELIO_MonoSingleton<MyDataManager>.Instance._SOData_Enemy.F_招式数值(23001);
        return base.Init(data);
    }

    public override void OnUpdate()
    {
        if (_跟随移动)
        {
            _Rb2D.velocity = Vector2.Lerp(_Rb2D.velocity, _MoveDirSpeed, Time.deltaTime * 10.9f);
        }
    }

    public override void OnEnter()
    {
        _跟随移动 = false;
        _Rb2D.velocity = Vector2.zero;
        // Drag is saved because the charge sets it to 0 and OnExit restores it.
        _EnterDrag = _Rb2D.drag;
        _Data._Mono组件.StopAllCoroutines();

        // The moves are swapped before the flags are set. Setting _是2阶段 then blocks this branch on
        // later entries.
        if (!_Mono_黑熊精._是2阶段 && _Data._Curr生命 < _Data._MaxHP * _血量百分比_2)
        {
            _Mono_黑熊精.F_设置转阶段后的招式();
            _Cor_转阶段 = _Mono组件.StartCoroutine(Cor_黑风冲刺());
            _Mono_黑熊精._是2阶段 = true;
            _是2阶段第一次攻击 = true;
            _Mono_黑熊精._转阶段中 = true;
        }
        else
        {
            var 招式名字 = _Mono组件._Enemy出招控制器.F_获得一个招式();
            Debug.LogError("普通出招:" + 招式名字);
            if (招式名字 == "黑风冲刺")
            {
                _Cor_转阶段 = _Mono组件.StartCoroutine(Cor_黑风冲刺());
            }
            else
            {
                _Ani.Play(招式名字, 0, 0f);
            }
        }
    }

    public override void OnExit()
    {
        // If the state is left mid-charge, the dash is stopped and the hidden-body changes below
        // are reverted.
        if(_Cor_转阶段 != null)
        {
            _Mono组件.StopCoroutine(_Cor_转阶段);
            _Cor_转阶段 = null;
        }

        _Mono组件._SR_Model.gameObject.SetActive(true);
        _Mono_黑熊精._转阶段中 = false;
        _Mono组件.gameObject.layer = (int)GameData.LayerName.Enemy;
        _Data._Mono组件.StopAllCoroutines();
        _跟随移动 = false;
        _Mono组件._EnemyAni招式._跟随移动 = false;
        _Rb2D.bodyType = RigidbodyType2D.Dynamic;
        _Mono组件._Co2D_自身碰撞器.enabled = true;
        _Rb2D.drag = _EnterDrag;
        // These calls change collision between whole layers, not only this enemy, so they undo any
        // ignore set elsewhere for those layer pairs.
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, false);
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.物理攻击, false);
    }

    private void F_更新攻击方向()
    {
        _目标位置 = _Data._Pos_追击目标位置;
        Vector2 _攻击者位置 = _Mono.transform.position;
        _攻击方向 = (_目标位置 - _攻击者位置).normalized;
        // Facing flips through the x scale. A zero x direction faces -1.
        _Mono.transform.localScale = new Vector3(_攻击方向.x > 0 ? 1 : -1, 1, 1);
    }

    private void F_隐藏身形()
    {
        _Mono组件._SR_Model.gameObject.SetActive(false);
        _Mono_黑熊精._PS_扩散.Play();
        _Mono_黑熊精._PS_黑风.Play();
        // Layer 无碰撞 while hidden; F_恢复身形 and OnExit set it back to Enemy.
        _Mono组件.gameObject.layer = (int)GameData.LayerName.无碰撞;
    }

    private void F_恢复身形()
    {
        _Mono组件._SR_Model.SetAlpha(1);
        _Mono组件._SR_Model.gameObject.SetActive(true);
        _Mono_黑熊精._PS_扩散.Play();
        _Mono_黑熊精._PS_黑风.Stop();
        _Mono组件.gameObject.layer = (int)GameData.LayerName.Enemy;

    }
    
    private bool _是2阶段第一次攻击;
    private IEnumerator Cor_黑风冲刺()
    {
        F_隐藏身形();
        _Ani.Play("打开攻击判断", 0, 0f);
        _Mono_黑熊精._转阶段中 = true;
        // Hitbox damage is base attack times the move's coefficient.
        _Mono组件._C_攻击判断._伤害 = _Mono._Data._Atk * 三连挥刃._伤害系数;
        _Mono组件._C_攻击判断._击退力度 = 三连挥刃._击退力度;
        _Rb2D.velocity = Vector2.zero;
        // With zero drag, each velocity set below holds undamped until the next step.
        _Rb2D.drag = 0;
        F_更新攻击方向();

        float 起始速度 = 25;
        // There are three dashes. Each has 4 ramp steps, 6 full-speed steps and 6 slowdown steps
        // of 0.1 s, about 1.6 s per dash.
        for (int tt = 0; tt < 3; tt++)
        {
            F_更新攻击方向();
            var dir_1 = _攻击方向;
            for (int i = 0; i < 4; i++)
            {
                F_更新攻击方向();
                // The speed ramps through 6.25, 12.5, 18.75 and 25. The direction is only 11% of
                // the way from the previous aim toward the new one and is not renormalised, so
                // turning slightly shortens it.
                _Rb2D.velocity = Vector2.Lerp(dir_1, _攻击方向, 0.11f) * (起始速度 * (i+1) / 4f); 
                dir_1 = _攻击方向;

                // Each wait runs as a nested coroutine on the component, and yielding it resumes
                // when it finishes.
                yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.1f));
            }
            _Mono_黑熊精._PS_扩散.Play();
            for (int i = 0; i < 6; i++)
            {
                // The direction stays fixed from the last ramp step, so there is no re-aiming at
                // full speed.
                _Rb2D.velocity = _攻击方向 * 起始速度;
                yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.1f));

            }
            for (int i = 0; i < 6; i++)
            {
                // The speed falls as 25, 12.5, 8.33, 6.25, 5 and 4.17.
                _Rb2D.velocity = _攻击方向 * (起始速度 / (i + 1)) * 1f;

                yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.1f));
            }
        }
        
        F_恢复身形();
        // The handle is cleared before changing state so OnExit's null check skips stopping this
        // coroutine.
        _Cor_转阶段 = null;
        _Mono.ChangeState(EnemyStateName_Type.站立);
    }
}
