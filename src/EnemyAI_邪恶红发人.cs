/*
 * Drives the red-haired boss as a state machine. The AI class registers stand, stagger, death,
 * chase and attack states. The chase state requests chase again every 0.2 seconds and may teleport
 * near the target; once a random number of checks has passed, it hands over to the attack state.
 * The attack state asks the move controller for a move name and either plays that animation or
 * runs the scrolling-text barrage, then restores physics and layers on exit. Both states share
 * flags with the AI class (_闪现中, _当前闪现次数, _转阶段中), and the AI class switches to a second move list
 * once health falls to half.
 */
using DG.Tweening;

using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using BELTELIO;


/// <summary>
/// Each pass through OnEnter counts one decision, and F_判断出手 turns into an attack once that count
/// exceeds a random threshold drawn from the data's chase-time range.
/// </summary>
public class EnemyState_红发人_追击 : EnemyState_Boss
{
    protected Vector2 _MoveDirSpeed;
    protected float _MoveSpeed = 8;


    protected float 期望 = 5;
    /// <summary>
    /// Seconds between decisions, and also the divisor that turns chase times into decision counts.
    /// </summary>
    protected float _间隔 = 0.2f;
    /// <summary>
    /// Both bounds are replaced in F_计算攻击欲望 from the data's chase times.
    /// </summary>
    protected int _判定次数下限 = 5;
    protected int _判定次数上限 = 10;

    public int _AniID_站立 = Animator.StringToHash("站立");
    public int _AniID_移动 = Animator.StringToHash("移动");

    EnemyAI_邪恶红发人 _Mono_红发人;

    /// <summary>
    /// Decisions since the last attack; incremented in OnEnter and reset in F_计算攻击欲望 and F_判断出手.
    /// </summary>
    protected int _累计追击判定次数;
    /// <summary>
    /// Threshold the count must exceed before the state attacks.
    /// </summary>
    protected int _判断X次后出手 = 0;


    public EnemyState_红发人_追击()
    {
        _MoveSpeed = 0;
    }


    public override EnemyState_Base Init(Enemy_StateData_Base data)
    {
        base.Init(data);

        F_计算攻击欲望();

        _Mono_红发人 = _Data._Mono as EnemyAI_邪恶红发人;

        return this;
    }
    /// <summary>
    /// Targets between 3 and 9 away keep the boss in place; nearer or farther triggers a teleport
    /// while charges remain.
    /// </summary>
    Vector2 _不会触发闪现的区间 = new Vector2(3, 9);
    /// <summary>
    /// Range of the random distance used for the teleport landing ray.
    /// </summary>
    Vector2 _闪现距离的区间 = new Vector2(5, 7);
    
    public void F_计算攻击欲望()
    {
        // Turns chase seconds into decision counts: with _追击时间_x = 1.1, 1.1 / 0.2 = 5.5, truncated
        // to 5, plus 1 gives 6.
        _判定次数下限 = (int)(_Data._追击时间_x / _间隔) + 1;
        _判定次数上限 = (int)(_Data._追击时间_y / _间隔) + 1;
        
        _累计追击判定次数 = 0;
        // Random.Range on ints excludes the upper bound, so bounds 6 and 11 draw 6 to 10.
        _判断X次后出手 = Random.Range(_判定次数下限, _判定次数上限);
    }



    public override void OnEnter()
    {
        _累计追击判定次数++;

        Vector2 p = _Mono.transform.position;
        Vector2 t = _Data._Pos_追击目标位置;

        // Restarts the 0.2-second wait before OnUpdate makes the next decision.
        _Timer = _间隔;

        // Faces right when the target is to the right; otherwise mirrors the model through the x
        // scale.
        _Mono.transform.localScale = new Vector3( (t.x > p.x) ? 1 : -1, 1, 1);

        float dis = Vector2.Distance(p, t);

        // Example: at distance 2 or 10 with a charge left the boss teleports, and at 6 it stands.
        if (_Mono_红发人._当前闪现次数 > 0)
        {
            if (dis < _不会触发闪现的区间.x)
            {
                _Cor_闪现 = _Mono组件.StartCoroutine(Cor_闪现());
                // StartCoroutine runs Cor_闪现 up to its first yield, so 闪现1 is already playing;
                // returning here keeps the stand animation from replacing it.
                return;
            }
            if (dis > _不会触发闪现的区间.y)
            {
                _Cor_闪现 = _Mono组件.StartCoroutine(Cor_闪现());
                return;
            }
            _Ani.Play(_AniID_站立);
        }
        else
        {
            _Ani.Play(_AniID_站立);
        }
    }



    /// <summary>
    /// Cancels a teleport cut short by a state change and undoes its effects, so the boss isn't
    /// left flagged as teleporting or on the 无碰撞 layer.
    /// </summary>
    public override void OnExit()
    {
        if (_Cor_闪现 != null) _Mono组件.StopCoroutine(_Cor_闪现);
        _Mono_红发人._闪现中 = false;
        _Mono组件.gameObject.layer = (int)GameData.LayerName.Enemy;
    }

    /// <summary>
    /// While teleporting the timer still runs down but no decision is made; when the teleport ends,
    /// a timer already at or below zero triggers a decision on the next frame.
    /// </summary>
    public override void OnUpdate()
    {
        _Timer -= Time.deltaTime;
        if (_Mono_红发人._闪现中)
        {

        }
        else
        {
            if (_Timer <= 0)
            {
                if (F_判断出手())
                {
                    _Mono.ChangeState(EnemyStateName_Type.攻击);
                }
                else
                {
                    // Requests chase again, which starts the next decision cycle.
                    _Mono.ChangeState(EnemyStateName_Type.追击);
                }
            }
        }
    }

    Coroutine _Cor_闪现;
    /// <summary>
    /// Spends a charge and takes about 1.6 s in all. The 无碰撞 layer lasts from 0.2 s to 1.2 s, and
    /// _闪现中 stays set until the end, which also zeroes stagger in BeAttack.
    /// </summary>
    IEnumerator Cor_闪现()
    {
        _Mono_红发人._当前闪现次数--;
        _Mono_红发人._闪现中 = true;

        _Ani.Play("闪现1");
        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.2f));
        _Mono组件.gameObject.layer = (int)GameData.LayerName.无碰撞;
        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.4f));
        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.2f));

        Vector2 t = _Data._Pos_追击目标位置;
        float dis = Random.Range(_闪现距离的区间.x, _闪现距离的区间.y);
        // Random.insideUnitCircle has length up to 1, so the landing spot lies within dis of the
        // target rather than exactly at it; a wall hit along the ray puts the boss at the wall
        // instead.
        Vector2 dir = Random.insideUnitCircle;
        RaycastHit2D hit2d = Physics2D.Raycast(t, dir, dis, (int)(GameData.LayerMask.墙体物理));

        if (hit2d)
        {
            _Mono组件.transform.position = hit2d.point;
        }
        else
        {
            _Mono组件.transform.position = t + dir * dis;
        }

        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.2f));
        _Ani.Play("闪现2");
        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.2f));
        _Mono组件.gameObject.layer = (int)GameData.LayerName.Enemy;

        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.4f));

        _Mono_红发人._闪现中 = false;

        _Ani.Play(_AniID_站立);
    }

    /// <summary>
    /// Example with threshold 6: entries 1 to 6 keep chasing, the check after the 7th entry
    /// attacks, and then the count resets and a new threshold is drawn.
    /// </summary>
    private bool F_判断出手()
    {
        if (_累计追击判定次数 > _判断X次后出手)
        {
            _累计追击判定次数 = 0;
            _判断X次后出手 = Random.Range(_判定次数下限, _判定次数上限);

            return true;
        }
        return false;
    }
    
}


/// <summary>
/// Plays one move per entry; OnExit puts back every physics and layer setting a move may have
/// changed.
/// </summary>
public class EnemyState_红发人_攻击 : EnemyState_Boss
{
    private EnemyAI_邪恶红发人 _Mono_邪恶红发人;

    private DataInfo_Enemy招式数值 _招式Info_弹幕;


    Vector2 _目标位置;
    Vector2 _攻击方向;
    float _EnterDrag;

    bool _跟随移动;
    Vector2 _MoveDirSpeed;

    public override EnemyState_Base Init(Enemy_StateData_Base data)
    {
        _Mono_邪恶红发人 = (EnemyAI_邪恶红发人)data._Mono;
        // Damage coefficient for the text barrage, move entry 31004.
        _招式Info_弹幕 = MyDataManager.Instance._SOData_Enemy.F_招式数值(31004);

        return base.Init(data);
    }

    public override void OnUpdate()
    {
        if (_跟随移动)
        {
            // Eases velocity toward _MoveDirSpeed; at 60 fps the factor is about 0.18 of the
            // remaining gap each frame.
            _Rb2D.velocity = Vector2.Lerp(_Rb2D.velocity, _MoveDirSpeed, Time.deltaTime * 10.9f);
        }
    }

    Coroutine _Cor_转阶段;
    Coroutine _Cor_攻击;
    public override void OnEnter()
    {
        // Refills teleport charges with 2 or 3, so the next chase phase has fresh teleports.
        _Mono_邪恶红发人.F_重置闪现次数();
        
        _跟随移动 = false;
        _Rb2D.velocity = Vector2.zero;
        // Saved so OnExit can restore drag.
        _EnterDrag = _Rb2D.drag;

        // Stops every coroutine on the component, including a teleport still running,
        // before the new move starts.
        _Data._Mono组件.StopAllCoroutines();

        // The move name is also used directly as the animation state name unless it is 黑客攻击.
        string str = _Mono组件._Enemy出招控制器.F_获得一个招式();
        Debug.LogError("EnemyState_红发人_攻击 str:" + str);
        // Immune while powering up; OnExit clears it.
        _Mono_邪恶红发人._转阶段中 = str == "攻击_5_爆气";

        if (str == "黑客攻击")
        {
            _Cor_攻击 = _Mono组件.StartCoroutine(Cor_黑客攻击());
        }
        else
        {
            // Restarts the named state from time 0 on layer 0, even if it is already playing.
            _Ani.Play(str, 0, 0);
        }
    }

    /// <summary>
    /// Clears the coroutines, immunity, layer, follow flags, body type, collider, drag and ignored
    /// layer collisions, so the next state starts from normal settings.
    /// </summary>
    public override void OnExit()
    {
        if (_Cor_转阶段 != null)
        {
            _Mono组件.StopCoroutine(_Cor_转阶段);
            _Cor_转阶段 = null;
        }
        if (_Cor_攻击 != null)
        {
            _Mono组件.StopCoroutine(_Cor_攻击);
            _Cor_攻击 = null;
        }

        _Mono组件._SR_Model.gameObject.SetActive(true);

        _Mono_邪恶红发人._转阶段中 = false;
        _Mono组件.gameObject.layer = (int)GameData.LayerName.Enemy;

        _跟随移动 = false;
        _Mono组件._EnemyAni招式._跟随移动 = false;
        _Rb2D.bodyType = RigidbodyType2D.Dynamic;
        _Mono组件._Co2D_自身碰撞器.enabled = true;
        _Rb2D.drag = _EnterDrag;
        // Turns collisions between enemies and physical attacks, and between enemies and the
        // player, back on.
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.物理攻击, false);
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, false);
    }

    /// <summary>
    /// Fires 8 to 12 phrases, since the int range excludes 13, spaced 0.21 to 0.38 s apart, then
    /// waits 0.42 s and returns to 站立. Each phrase runs in its own coroutine, so phrases overlap;
    /// those coroutines are not kept in _Cor_攻击, so OnExit does not stop them.
    /// </summary>
    IEnumerator Cor_黑客攻击()
    {
        _Ani.Play("攻击_4_黑客攻击1");
        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.82f));
        _Ani.Play("攻击_4_黑客攻击2");

        int count = Random.Range(8, 13);
        Debug.LogError($"Cor_黑客攻击count:{count}");
        for (int i = 0; i < count; i++)
        {
            var IsRight = _Data._Mono.transform.localScale.x > 0;
            // A forward x of 8 and a random y within ±6 give a right-facing boss angles up to
            // about ±36.9°, since atan(6/8) ≈ 36.9°.
            Vector2 dir = new Vector2(8 * (IsRight ? 1 : -1), Random.Range(-6f, 6f));
            dir = dir.normalized;

            float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            angle = Mathf.Clamp(angle, -90, 90);

            Vector2 pos = _Mono_邪恶红发人._Tsf_黑客攻击.position;
            // Jitters the spawn point up to 0.2 forward and 0.3 up or down.
            pos.x += Random.Range(0f, 0.2f) * (IsRight ? 1 : -1);
            pos.y += Random.Range(-0.3f, 0.3f);

            var str = _Mono_邪恶红发人._List_黑客攻击发言.GetRandom();
            Debug.LogError("Cor_黑客攻击:" + str);
            _Mono组件.StartCoroutine(Cor_发射一串弹幕(str, pos, dir, angle));

            yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(Random.Range(0.21f, 0.38f)));
        }

        yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.42f));
        _Mono.ChangeState(EnemyStateName_Type.站立);
    }


    /// <summary>
    /// Fires one projectile per character from the same point and direction, 0.06 s apart, so a
    /// phrase streams out as a line of letters.
    /// </summary>
    IEnumerator Cor_发射一串弹幕(string str, Vector2 pos, Vector2 dir, float angle)
    {
        for (int i = 0; i < str.Length; i++)
        {
            F_Ani招式_发射一个文字(pos, dir, angle, str[i].ToString());
            yield return _Data._Mono组件.StartCoroutine(Cor_用于子类延迟等待(0.06f));
        }
    }

    public void F_Ani招式_发射一个文字(Vector2 pos, Vector2 dir, float angle, string str)
    {
        // The generic Instantiate returns the prefab's component type, so _Text and F_Init are
        // reached directly.
        var cgo = GameObject.Instantiate(_Mono_邪恶红发人._Enemy_邪恶红发人_弹幕文字_Prefab, pos, Quaternion.identity);

        cgo._Text.text = str;
        // Damage is the attack stat times the 31004 coefficient.
        cgo.F_Init(dir, angle, _Data._Atk * _招式Info_弹幕._伤害系数);
    }
}


/// <summary>
/// Owns the teleport and phase flags the states read, the prefabs and spawn points for each move,
/// and each move's damage data, which F_添加状态 loads by ID.
/// </summary>
public class EnemyAI_邪恶红发人 : EnemyAI_Boss
{
    #region Data
    public override Enum_对话 _对话类型_见面 => Enum_对话.火山哥哥_战斗前对话;
    public override Enum_对话 _对话类型_死亡 => Enum_对话.火山哥哥_战斗后对话;

    /// <summary>
    /// Inclusive range of teleport charges per refill: F_重置闪现次数 adds 1 to y, so (2, 3) gives 2 or
    /// 3.
    /// </summary>
    public Vector2Int _闪现次数 = new Vector2Int(2, 3);
    /// <summary>
    /// Fraction of max HP at which phase two starts.
    /// </summary>
    private float _二阶段血量 = 0.5f;



    private DataInfo_Enemy招式数值 _招式Info_火雨;
    private DataInfo_Enemy招式数值 _招式Info_螺旋丸;
    private DataInfo_Enemy招式数值 _招式Info_地爆天星;
    private DataInfo_Enemy招式数值 _招式Info_三阶段;

    private DataInfo_Enemy招式数值 _招式Info_召唤火山_碰撞;
    private DataInfo_Enemy招式数值 _招式Info_召唤火山_火球;
    #endregion


    public Enemy_邪恶红发人_火雨 _Enemy_邪恶红发人_火雨Prefab;


    public Transform _Tsf_召唤火山;
    public Enemy_邪恶红发人_召唤火山 _Enemy_邪恶红发人_召唤火山;
    public Transform _Tsf_螺旋丸;
    public C_弹道 _螺旋丸Prefab;

    public List<string> _List_黑客攻击发言;
    public Enemy_邪恶红发人_弹幕文字 _Enemy_邪恶红发人_弹幕文字_Prefab;
    public Transform _Tsf_黑客攻击;

    /// <summary>
    /// Move pools: list 1 from the start, and list 2 after the power-up.
    /// </summary>
    public List<string> _List_招式名字_1;
    public List<string> _List_招式名字_2;
    public GameObject _GO_爆炸特效Prefab;

    /// <summary>
    /// Set once, so the phase-two trigger fires a single time.
    /// </summary>
    bool _是二阶段;

    public bool _闪现中;
    public int _当前闪现次数;

    public bool _转阶段中;


    public override void F_添加状态()
    {
        _FSM.AddState(EnemyStateName_Type.站立, new EnemyState_Boss_站立().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.僵直, new EnemyState_Boss_受击().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.死亡, new EnemyState_Boss_死亡().Init(_Data));
        
        _FSM.AddState(EnemyStateName_Type.追击, new EnemyState_红发人_追击().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.攻击, new EnemyState_红发人_攻击().Init(_Data));


        _转阶段中 = false;
        // Starts with the phase-one move list; F_招式Ani_爆气 swaps in the second.
        _Data._Mono组件._Enemy出招控制器._List_招式名字 = _List_招式名字_1;
        F_重置闪现次数();

        _招式Info_火雨 = MyDataManager.Instance._SOData_Enemy.F_招式数值(31001);
        _招式Info_螺旋丸 = MyDataManager.Instance._SOData_Enemy.F_招式数值(31003);
        _招式Info_地爆天星 = MyDataManager.Instance._SOData_Enemy.F_招式数值(31007);
        _招式Info_三阶段 = MyDataManager.Instance._SOData_Enemy.F_招式数值(31006);

        _招式Info_召唤火山_碰撞 = MyDataManager.Instance._SOData_Enemy.F_招式数值(31002);
        _招式Info_召唤火山_火球 = MyDataManager.Instance._SOData_Enemy.F_招式数值(31008);
    }

    public void F_重置闪现次数()
    {
        _当前闪现次数 = Random.Range(_闪现次数.x, _闪现次数.y + 1);
    }


    #region 计算招式
    public void F_招式Ani_召唤火山()
    {
        // Passes the target Transform rather than a position, so the volcano aims each shot at
        // where the target is at that moment.
        var go = GameObject.Instantiate(_Enemy_邪恶红发人_召唤火山, _Tsf_召唤火山.position, Quaternion.identity);
        go.F_Init(_Data._Tsf_追击目标, _Data._Atk, _招式Info_召唤火山_碰撞, _招式Info_召唤火山_火球);
    }

    public void F_招式Ani_生成火雨()
    {
        StartCoroutine(Cor_生成火雨());
    }



    public void F_招式Ani_地爆天星()
    {
        Vector2 targetPos = _Data._Pos_追击目标位置;
        // Reuses the fire-rain prefab at five times scale; _是地爆天星 makes its explosion shake the
        // camera.
        var go = GameObject.Instantiate(_Enemy_邪恶红发人_火雨Prefab, targetPos, Quaternion.identity);
        go._C_攻击判断._伤害 = _招式Info_地爆天星._伤害系数 * _Data._Atk;
        go._C_攻击判断._击退力度 = _招式Info_地爆天星._击退力度;
        go.transform.localScale = Vector2.one * 5;
        go._是地爆天星 = true;
    }


    IEnumerator Cor_生成火雨()
    {
        // Drops 4 to 6 times.
        int count = Random.Range(4, 7);
        for (int i = 0; i < count; i++)
        {
            // Reads the target position for each drop, so later drops follow a moving target.
            Vector2 targetPos = _Data._Pos_追击目标位置;

            // The offset lies within radius 6, squashed to 0.66 vertically: an ellipse 12 wide and
            // about 7.9 tall.
            Vector2 offset = Random.insideUnitCircle * 6f;
            offset.y *= 0.66f;

            var go = GameObject.Instantiate(_Enemy_邪恶红发人_火雨Prefab, targetPos + offset, Quaternion.identity);
            go._C_攻击判断._伤害 = _招式Info_火雨._伤害系数 * _Data._Atk;
            go._C_攻击判断._击退力度 = _招式Info_火雨._击退力度;

            Vector2 scale = Vector2.one * Random.Range(1.1f, 1.9f);
            // Mirrors the drop when the boss faces right, meaning its x scale is positive.
            if (transform.localScale.x > 0)
            {
                scale.x *= -1;
            }
            go.transform.localScale = scale;
            yield return new WaitForSeconds(Random.Range(0.15f, 0.25f));
        }
    }


    public void F_招式Ani_爆气()
    {
        // Switches to the phase-two moves and forces 地爆天星 next.
        _Data._Mono组件._Enemy出招控制器._List_招式名字 = _List_招式名字_2;
        _Data._Mono组件._Enemy出招控制器.F_设置下一招固定招式("攻击_6_地爆天星");

        // The 31006 entry's coefficient serves as the speed bonus: 0.3 gives animation speed 1.3.
        _Data._Mono组件._Ani.speed = 1 + _招式Info_三阶段._伤害系数;
    }

    public void F_招式Ani_发射螺旋丸()
    {
        Vector2 targetPos = _Data._Pos_追击目标位置;

        Vector2 pos = _Tsf_螺旋丸.position;
        Vector2 dir = (targetPos - pos).normalized;

        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_呱呱释放电球();
        var cgo = GameObject.Instantiate(_螺旋丸Prefab, pos, Quaternion.identity);
        cgo.F_Init(dir, _招式Info_螺旋丸._伤害系数 * _Data._Atk);
        // The null check skips the explosion if the projectile object is already destroyed when
        // the event fires.
        cgo._Event_在触发时 += () => 
        {
            if(cgo != null && cgo.gameObject != null)
            {
                Instantiate(_GO_爆炸特效Prefab, cgo.transform.position, Quaternion.identity);
            }
        };
    }
    #endregion


    public override void F_定身(float 时间)
    {
        // Immune to freezing during the power-up move.
        if (_转阶段中) return;
        base.F_定身(时间);
    }


    public override void BeAttack(AttackInfo attackInfo)
    {
        // Ignores hits entirely during the power-up move.
        if (_转阶段中) return;


        if (_闪现中)
        {
            // Removes stagger while teleporting; damage still passes to base.BeAttack.
            attackInfo.atk_僵直 = 0;
        }

        base.BeAttack(attackInfo);

        // Checked after damage is applied: with max HP 1000, the first hit that leaves 500 or less
        // sets phase two and forces 攻击_5_爆气 as the next move.
        if (!_是二阶段)
        {
            if (_Data._Curr生命 <= _Data._MaxHP * _二阶段血量)
            {
                _是二阶段 = true;
                _Data._Mono组件._Enemy出招控制器.F_设置下一招固定招式("攻击_5_爆气");
            }
        }
    }
}
