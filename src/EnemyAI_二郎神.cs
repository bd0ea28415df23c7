/*
 * Runs the 二郎神 boss. It registers the state machine states and provides the spawn, camera and
 * teleport steps its moves use. It also splits incoming damage between a shield and health.
 * BeAttack drains the shield first and forces 僵直 once the shield breaks, and the 受击 state refills
 * the shield when it ends. While the 攻击 state holds _转阶段中 for the phase change, BeAttack and F_定身
 * do nothing. All data lives in one Enemy_StateData_二郎神 that _Data builds on first use and shares
 * with the base class.
 */
using System.Collections.Generic;
using UnityEngine;
using BELTELIO;
using DG.Tweening;
public class EnemyAI_二郎神 : EnemyAI_Boss
{
    private DataInfo_Enemy招式数值 _招式Info_狗;
    private DataInfo_Enemy招式数值 _招式Info_飞剑;
    private DataInfo_Enemy招式数值 _招式Info_空间斩;
    public List<string> _List_招式名字_1;//第一阶段随机招式
    public List<string> _List_招式名字_2;//第二阶段随机招式
    public float _一阶段速度 = 1.11f;
    public float _二阶段速度 = 1.33f;
    public ItemUI_BossHP_二郎神 _ItemUI_BossHP_二郎神;
    public Enemy_二郎神_的狗 _Enemy_二郎神_的狗;
    public C_弹道_弓箭 _弓箭Prefab;
    public Transform _Tsf_弓箭;
    public GameObject _GO_Enemy_步云鹿_重踏特效;
    public GameObject _巨斧特效Prefab;
    public Transform _Tsf_巨斧;
    public Enemy_二郎神_飞箭雨 _Enemy_二郎神_飞箭雨;
    public C_攻击判断 _Enemy_二郎神_空间斩;

    protected Enemy_StateData_二郎神 _mData_二郎神;
    public override Enum_对话 _对话类型_见面 => Enum_对话.二郎神_战斗前对话;
    public override Enum_对话 _对话类型_死亡 => Enum_对话.二郎神_战斗后对话;
    /// <summary>
    /// This must run before any move trigger, because it loads the move data the triggers read. It
    /// also detaches the sword rain and space slash so they stay where they are placed while the
    /// boss moves, and OnDestroy removes them because they are no longer children.
    /// </summary>
    public override void F_添加状态()
    {
        _FSM.AddState(EnemyStateName_Type.站立, new EnemyState_Boss_站立().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.僵直, new EnemyState_二郎神_受击().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.死亡, new EnemyState_Boss_死亡().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.追击, new EnemyState_Boss_追击().Init(_Data));
        _FSM.AddState(EnemyStateName_Type.攻击, new EnemyState_二郎神_攻击().Init(_Data));
        _招式Info_狗 = MyDataManager.Instance._SOData_Enemy.F_招式数值(30002);
        _招式Info_飞剑 = MyDataManager.Instance._SOData_Enemy.F_招式数值(30002);
        _招式Info_空间斩 = MyDataManager.Instance._SOData_Enemy.F_招式数值(30006);
        _Data._Mono组件._Ani.speed = _一阶段速度;
        _Enemy_二郎神_飞箭雨.F_Init(_Data._Atk);
        _Enemy_二郎神_飞箭雨.transform.parent = null;
        _Enemy_二郎神_空间斩.transform.parent = null;
        _Enemy_二郎神_空间斩.gameObject.SetActive(false);
        _Data._Mono组件._Ani.speed = _一阶段速度;
    }
    #region Ani触发
    public void F_Ani招式_触发飞剑雨()
    {
        _Enemy_二郎神_飞箭雨.transform.position = transform.position;
        _Enemy_二郎神_飞箭雨.F_触发飞剑雨();
    }
    public void F_Ani招式_触发空间斩()
    {
        // Switching the slash off before switching it on re-enables one still active from an
        // earlier cast. The slash is then moved to the boss and given damage of coefficient times
        // attack.
        _Enemy_二郎神_空间斩.gameObject.SetActive(false);
        _Enemy_二郎神_空间斩.gameObject.SetActive(true);
        _Enemy_二郎神_空间斩.transform.position = transform.position;
        _Enemy_二郎神_空间斩._伤害 = _招式Info_空间斩._伤害系数 * _Data._Atk;
        _Enemy_二郎神_空间斩._击退力度 = _招式Info_空间斩._击退力度;
    }

    /// <summary>
    /// dir is 1 or -1 and flips the dog through its x scale so it faces that way.
    /// </summary>
    public void F_生成一条(Vector2 pos, float dir)
    {
        Enemy_二郎神_的狗 clone = Instantiate(_Enemy_二郎神_的狗, pos, Quaternion.identity);
        clone.F_Init(_招式Info_狗, _Data._Atk);
        clone.transform.localScale = new Vector3(dir, 1, 1);
    }
    
    public void F_Ani招式_发射弓箭()
    {
        AudioManager.Instance.F_Play_SFX_弓狼射箭();
        // The arrow flies horizontally toward the target: 1 if the target is to the right,
        // otherwise -1.
        float dir = _Data._Pos_追击目标位置.x > transform.position.x ? 1 : -1;
        Instantiate(_弓箭Prefab, _Tsf_弓箭.position, Quaternion.identity).F_Init(new Vector2(dir, 0), _Data._Atk * _招式Info_飞剑._伤害系数);
    }

    public void F_Ani招式_步云鹿_重踏特效()
    {
        Instantiate(_GO_Enemy_步云鹿_重踏特效, transform.position, Quaternion.identity);
    }


    public void F_Ani招式_飞天巨斧前改变位置()
    {
        Vector2 pos = new Vector2(16,-8);
        int dir = -1;
        // The boss teleports to the side of world x 0 opposite the target and faces inward. A
        // target at x 3 puts it at (-16, -8) facing right; a target at x 0 or less puts it at (16,
        // -8) facing left.
        if (_Data._Pos_追击目标位置.x > 0)
        {
            pos.x *= -1;
            dir *= -1;
        }
        transform.position = pos;
        transform.localScale = new Vector3(dir, 1, 1);
    }

    public void F_Ani招式_设置巨斧专属镜头()
    {
        // This takes the camera off its normal follow, zooms to size 15 over 0.75 s and pans to
        // the world origin over 1.7 s. F_Ani招式_关闭巨斧专属镜头 must follow to hand control back.
        CameraController.Instance._由外部控制中 = true;
        Camera camera = CameraController.Instance._Camera;
        CameraController.Instance.F_DOOrthoSize_设置镜头大小(15f, 0.75f);
        camera.transform.DOMoveX(0f, 1.7f);
        camera.transform.DOMoveY(0f, 1.7f);
    }

    public void F_Ani招式_关闭巨斧专属镜头()
    {
        // The follow tween time is set before control is released, then the camera tweens back to
        // its default offset and size.
        CameraController.Instance.F_设置补间跟随时间(2.5f);
        CameraController.Instance._由外部控制中 = false;
        Camera camera = CameraController.Instance._Camera;
        camera.transform.DOLocalMove(new Vector2(0, Launcher._镜头偏移.y), 1.5f);
        CameraController.Instance.F_DOOrthoSize_设置镜头大小(Launcher._镜头默认大小, 0.75f);
    }

    public void F_Ani招式_生成巨斧特效()
    {
        GameObject clone = Instantiate(_巨斧特效Prefab, _Tsf_巨斧.position,Quaternion.identity);
        clone.transform.localScale = transform.localScale;
    }

    public void F_Ani招式_一条狗()
    {
        float dir = _Data._Pos_追击目标位置.x > transform.position.x ? 1 : -1;
        F_生成一条(transform.position, dir);
    }

    public void F_Ani招式_两条狗()
    {
        float dir = _Data._Pos_追击目标位置.x > transform.position.x ? 1 : -1;
        F_生成一条(transform.position + new Vector3(0, 1), dir);
        F_生成一条(transform.position + new Vector3(0, -1), dir);
    }

    public void F_Ani招式_一堆狗_V阵()
    {
        float dir = _Data._Pos_追击目标位置.x > transform.position.x ? 1 : -1;
        int 列数_正负 = 4;
        float x单位偏移 = -1.854f;
        float y单位偏移 = 1.254f;
        // This spawns nine dogs for f from -4 to 4. f 0 sits on the boss, and f ±4 sits 7.416
        // units behind it (away from the target) and 5.016 up or down, so the point of the V aims
        // at the target.
        for (int f = (-列数_正负); f <= 列数_正负; f++)
        {
            F_生成一条(transform.position + new Vector3(Mathf.Abs(f) * x单位偏移 * dir, f * y单位偏移), dir);
        }
    }

    public void F_Ani招式_一堆狗_1字长蛇阵()
    {
        float dir = _Data._Pos_追击目标位置.x > transform.position.x ? 1 : -1;
        int 列数_正负 = 4;
        float y单位偏移 = 1.254f;
        // This spawns nine dogs in a vertical line through the boss, 1.254 apart, spanning 5.016
        // up and down.
        for (int f = (-列数_正负); f <= 列数_正负; f++)
        {
            F_生成一条(transform.position + new Vector3(0, f * y单位偏移), dir);
        }
    }
    #endregion

    public Enemy_StateData_二郎神 _Data_二郎神
    {
        get
        {
            // Reading _Data creates the typed data if it does not exist yet.
            _ = _Data;
            return _mData_二郎神;
        }
    }

    public override Enemy_StateData_Base _Data
    {
        get
        {
            // The data is built once, or again when _首次更新Data is set. The same object goes into
            // _mData_二郎神, _mDataBoss and _mData, so base and boss code share it.
            if (_首次更新Data || _mData == null)
            {
                _首次更新Data = false;
                _mData_二郎神 = new Enemy_StateData_二郎神(this, UIManager.Instance.F_Get_ItemUI_BossHP<ItemUI_BossHP_二郎神>(_ItemUI_BossHP_二郎神));
                _mDataBoss = _mData_二郎神;
                _mData = _mData_二郎神;
            }
            return _mData;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (_Enemy_二郎神_飞箭雨 != null && _Enemy_二郎神_飞箭雨.gameObject != null) { Destroy(_Enemy_二郎神_飞箭雨.gameObject); }
        if (_Enemy_二郎神_空间斩 != null && _Enemy_二郎神_空间斩.gameObject != null) { Destroy(_Enemy_二郎神_空间斩.gameObject); }
    }
    public bool _转阶段中;
    public override void F_定身(float 时间)
    {
        if (_转阶段中) { return; }
        base.F_定身(时间);
    }
    public override void F_播放受击动画()
    {
        if (_FSM == null) {return;}
        // Only the idle, wander and chase states are interrupted, so attacks and stagger keep
        // their animation. A shield above 0.5 plays the parry animation instead of the hit one.
        if (_FSM.currStateName == EnemyStateName_Type.空 
            || _FSM.currStateName == EnemyStateName_Type.散步 
            || _FSM.currStateName == EnemyStateName_Type.追击)
        {
            if (_Data_二郎神._Curr生命_盾 > 0.5f)
            {
                Debug.LogError("招架");
                _Data?._Mono组件?._Ani?.Play("招架");
            }
            else
            {
                Debug.LogError("受击");
                _Data?._Mono组件?._Ani?.Play("受击");
            }
        }
    }
    [HideInInspector]
    public float _护盾承伤 = 0.8f;
    public override void BeAttack(AttackInfo attackInfo)
    {
        if (_转阶段中) { return; }
        if (_Data._Is死亡) { return; }
        if (_Data._Is虚幻) { return; }
        if (_Is被定)
        {
            Debug.Log($"<<{name}>>_Is被定前_被攻击<<{attackInfo.atk_生命}>>");
            // While the boss is held by 定身, player level buffs raise the damage, flat first and
            // then percent. For example, 100 with 10 and 0.2 gives (100 + 10) × 1.2 = 132.
            attackInfo.atk_生命 += MyDataManager.Instance.F_Get_PlayerLevel_BuffVal(1402);                         //增加固定伤害
            attackInfo.atk_生命 *= (1 + MyDataManager.Instance.F_Get_PlayerLevel_BuffVal(1403));                      //增加百分比伤害
        }
        else if (attackInfo.atk_是蓄力攻击)
        {
            // A charged attack during chase or idle is dodged: no damage is taken, and the 攻击
            // state runs the dodge move queued here.
            if (_FSM.currStateName == EnemyStateName_Type.追击 || _FSM.currStateName == EnemyStateName_Type.空)
            {
                _Data._Mono组件._Enemy出招控制器.F_设置下一招固定招式("闪避玩家蓄力");
                ChangeState(EnemyStateName_Type.攻击);

                return;
            }
            else
            {
                F_播放受击动画();
            }
        }
        else
        {
            F_播放受击动画();
        }


        Debug.Log($"<<{name}>>被攻击<<{attackInfo.atk_生命}>>");
        _Data._Mono组件._Rb2D.drag = _Data._StartDrag;
        _BeAttack_Pos = attackInfo.atk_Pos;
        _BeAttack_击退力度 = attackInfo.atk_击退力度;
        if (_Cor_受击变色 != null)
        {
            StopCoroutine(_Cor_受击变色);
        }
        _Cor_受击变色 = StartCoroutine(Cor_受击变色());
        // An intact shield absorbs _护盾承伤 of the hit and health takes the rest. With 0.8 and 100
        // damage, the shield loses 80 and health loses 20. Below 0.5 the shield is set to -1, so
        // later checks read it as broken.
        if (_Data_二郎神._Curr生命_盾 > 0)
        {
            _Data_二郎神._Curr生命_盾 -= (attackInfo.atk_生命 * _护盾承伤);
            _Data_二郎神._Curr生命 -= attackInfo.atk_生命 * (1 - _护盾承伤);
            if (_Data_二郎神._Curr生命_盾 <= 0.5f) { _Data_二郎神._Curr生命_盾 = -1; }
        }
        else { _Data._Curr生命 -= attackInfo.atk_生命; }
        _Data_二郎神.F_设置UI血量_盾(_Data_二郎神._Curr生命_盾, _Data_二郎神._护盾血量Max);
        _Data_二郎神.F_设置UI血量(_Data_二郎神._Curr生命, _Data_二郎神._MaxHP);
        if (_Data._Curr生命 <= 0)
        {
            GameManager.Instance.F_获得经验(_Data._击杀经验值);
            ChangeState(EnemyStateName_Type.死亡);
            return;
        }
        // Stagger points build up. Reaching the cap resets them, raises the cap by the growth
        // value and enters 僵直; otherwise the boss is pushed horizontally away from the attacker at
        // 0.8 of the knockback.
        if (attackInfo.atk_有僵直)
        {
            _Data._Curr僵直数值 += attackInfo.atk_僵直;
            if (_Data._Curr僵直数值 >= _Data._Max僵直数值)
            {
                _Data._Curr僵直数值 = 0;
                _Data._Max僵直数值 += _Data._僵直数值增长;
                ChangeState(EnemyStateName_Type.僵直);
            }
            else
            {
                _Data._Mono组件._Rb2D.velocity = 0.8f * _BeAttack_击退力度 * new Vector2(transform.position.x > _BeAttack_Pos.x ? 1 : -1, 0);
            }
        }
        // A broken shield forces 僵直 on any hit taken outside that state. The 受击 state then uses
        // the break stagger time and refills the shield.
        if (_Data_二郎神._Curr生命_盾 <= 0)
        {
            if (_FSM.currStateName != EnemyStateName_Type.僵直)
            {
                _Data._Curr僵直数值 = 0;
                _Data._Max僵直数值 += _Data._僵直数值增长;
                ChangeState(EnemyStateName_Type.僵直);
            }
        }
    }
    #region 飞轮
    public Transform _Tsf_飞轮;
    public Enemy_火焰山土地_散射墨弹 _飞轮_Prefab;
    public void F_MonoAni_生成_飞轮()
    {
        F_生成飞轮(_Tsf_飞轮.position, ((Vector2)(_Data._Pos_追击目标位置 - _Tsf_飞轮.position)).normalized, Vector2.Distance(_Data._Pos_追击目标位置, _Tsf_飞轮.position));
    }
    public void F_生成飞轮(Vector2 pos, Vector2 dir, float 距离)
    {
        // Damage is attack times the coefficient read with id 25008, plus that record's knockback,
        // and the projectile is launched toward the target with an InCubic ease.
        var c = Instantiate(_飞轮_Prefab, pos, Quaternion.identity);
        var 数值 = MyDataManager.Instance._SOData_Enemy.F_招式数值(25008);
        c.F_设置伤害(_Data._Atk * 数值._伤害系数, 0, 数值._击退力度);
        c.F_Init_生成(dir, 距离);
        c.F_发射_结束后销毁(Ease.InCubic, null);
    }
    #endregion
}
