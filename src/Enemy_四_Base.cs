/*
 * Shared integer state machine for each boss piece. F_Init loads stats scaled by _周目加成 and enters
 * the starting state. F_改变状态 runs the old state's exit step, then the new state's entry step.
 * Update ticks only states 1 and 2, and BeAttack ignores hits in states 0, 4, 5 and 6. Entering
 * state 4 or 5 reports to the controller.
 */
using BELTELIO;
using DG.Tweening;
using UnityEngine;

public class Enemy_四_Base : MonoBehaviour, IBeAttack
{
    public Animator _Ani;


    [HideInInspector] public float _MaxHP;
    [HideInInspector] public float _Curr生命;
    [HideInInspector] public float _Atk;

    [HideInInspector] public DataInfo_Enemy基础数值 _EnemyData;

    public Collider2D _Co_受击碰撞器;

    protected EnemyAI_四_总控制器 _EnemyAI_四_总控制器;

    [HideInInspector] public int _当前状态;

    /// <summary>
    /// Set on entering state 4 and cleared only by F_Init, so each piece takes the health lock at
    /// most once per fight.
    /// </summary>
    public bool _已经进入过假死状态;

    public virtual Enum_Enemy _EnemyID => Enum_Enemy.增长天王;


    protected float _Timer1;
    protected float _Timer2;

    Tween _Tween_震动;
    Vector2 _StartPos_Model;

    public Transform _Tsf_震动;


    public int _阵营 { get => (int)Enum_阵营ID.敌人; set => Debug.LogError("set_阵营"); }

    public Vector2 _BeAttack_Pos { get; set; }
    public float _BeAttack_击退力度 { get; set; }



    public virtual void F_Init(EnemyAI_四_总控制器 enemyAI_四_总控制器, int 初始状态)
    {
        _EnemyAI_四_总控制器 = enemyAI_四_总控制器;

        _EnemyData = BELTELIO_MonoSingleton<MyDataManager>.Instance._SOData_Enemy.F_基础数值((int)_EnemyID);
        _MaxHP = _EnemyData._生命值 * BELTELIO_MonoSingleton<MyDataManager>.Instance._周目加成;
        _Atk = _EnemyData._攻击力 * BELTELIO_MonoSingleton<MyDataManager>.Instance._周目加成;
        _Curr生命 = _MaxHP;

        // Rest position that each new shake resets to, so shakes that interrupt each other do not
        // make the model drift.
        _StartPos_Model = _Tsf_震动.position;

        _已经进入过假死状态 = false;



        F_进入状态(初始状态);
    }




    public void F_Ani_切换状态(int 状态)
    {

        F_改变状态(状态);
    }

    /// <summary>
    /// Only state 2 has an exit step, which lets subclasses clean up. For example, the umbrella
    /// piece dismisses its summoned umbrella there.
    /// </summary>
    public void F_改变状态(int 状态)
    {
        F_离开状态(_当前状态);
        F_进入状态(状态);
    }

    public void F_离开状态(int 状态)
    {

        switch (状态)
        {
            case 1:
                break;
            case 2:
                F_退出状态_攻击();
                break;
        }
    }

    /// <summary>
    /// 仅内部调用,在这里调用进入方法
    /// </summary>
    public void F_进入状态(int 状态)
    {
        _当前状态 = 状态;

        switch (状态)
        {
            case 0:
                F_进入状态_0();
                break;
            case 1:
                F_进入状态_待机();
                break;
            case 2:
                F_进入状态_攻击();
                break;
            case 3:

                break;
            case 4:
                // Uses the same animation and collider shutdown as state 5, but the piece waits
                // here until the controller sends it to state 6.
                _已经进入过假死状态 = true;
                _Ani.Play(_AniID_死亡, 0, 0);
                _Co_受击碰撞器.enabled = false;
                _EnemyAI_四_总控制器.F_检测假死();
                break;
            case 5:
                //死亡
                _Ani.Play(_AniID_死亡, 0, 0);
                _Co_受击碰撞器.enabled = false;
                _EnemyAI_四_总控制器.F_检测假死();
                break;
            case 6:
                // The collider stays off while reviving. F_Ani_复活结束 moves the piece to state 1,
                // whose entry step turns it back on.
                _Ani.Play(_AniID_复活, 0, 0);
                _Co_受击碰撞器.enabled = false;
                break;

        }
    }

    #region 进入・退出状态
    /// <summary>
    /// 待机
    /// </summary>
    protected virtual void F_进入状态_待机()
    {

        _Ani.Play(_AniID_站立, 0, 0);
        _Co_受击碰撞器.enabled = true;
        _Timer1 = F_获得随机站立时间();
    }
    /// <summary>
    /// 待机
    /// </summary>

    protected virtual void F_Update状态_待机()
    {
        if (_Timer1 > 0)
        {
            _Timer1 -= Time.deltaTime;
            if (_Timer1 <= 0)
            {
                F_改变状态(2);
            }
        }

    }

    /// <summary>
    /// 0
    /// </summary>
    protected virtual void F_进入状态_0()
    {

        _Ani.Play(_AniID_已死亡, 0, 0);
        _Co_受击碰撞器.enabled = false;
    }

    /// <summary>
    /// 攻击
    /// </summary>
    protected virtual void F_进入状态_攻击()
    {

    }
    /// <summary>
    /// 攻击
    /// </summary>
    protected virtual void F_Update状态_攻击()
    {

    }

    /// <summary>
    /// 攻击
    /// </summary>
    protected virtual void F_退出状态_攻击()
    {
    }

    #endregion

    protected virtual void Update()
    {
        if (_当前状态 == 0)
        {
            return;
        }

        if (_当前状态 == 4)
        {
            return;
        }
        if (_当前状态 == 5)
        {
            return;
        }

        if (_当前状态 == 6)
        {
            return;
        }

        if (_当前状态 == 1)
        {
            F_Update状态_待机();
            return;
        }

        if (_当前状态 == 2)
        {
            F_Update状态_攻击();
            return;
        }
    }

    protected float F_获得随机站立时间()
    {
        // Draws between the summed lower bounds and the summed upper bounds. For example, 1+2 and
        // 3+4 give a value from 3 to 7 s.
        return Random.Range(_EnemyData._站立时间_x + _EnemyData._追击时间_x, _EnemyData._站立时间_y + _EnemyData._追击时间_y);
    }

    public void BeAttack(AttackInfo attackInfo)
    {
        if (_当前状态 == 0)
        {
            return;
        }

        if (_当前状态 == 4)
        {
            return;
        }
        if (_当前状态 == 5)
        {
            return;
        }

        if (_当前状态 == 6)
        {
            return;
        }

        F_震动();

        // The floor of -0.1 lets any hit that empties health pass the <= 0.1 test below.
        _Curr生命 = Mathf.Clamp(_Curr生命 - attackInfo.atk_生命, -0.1f, _MaxHP);

        // The first time health drops to 30% or lower, it is locked at exactly 30% and the piece
        // enters state 4, even if the hit would have killed it. For example, max 100 at 40 health
        // taking 50 ends at 30.
        if (!_已经进入过假死状态 && _Curr生命 / _MaxHP <= _假死锁血百分比)
        {
            _Curr生命 = _MaxHP * _假死锁血百分比;
            _EnemyAI_四_总控制器.F_更新血量UI();
            F_改变状态(4);
        }
        else if (_Curr生命 <= 0.1f)
        {
            _Curr生命 = 0;

            F_改变状态(5);

            _EnemyAI_四_总控制器.F_更新血量UI();
        }
        else
        {
            // Skipped during state 2, so the hit animation does not replace the attack animation.
            if (_当前状态 != 2)
            {
                _Ani.Play(_AniID_受击, 0, 0);
            }
            _EnemyAI_四_总控制器.F_更新血量UI();
        }
    }
    void F_震动()
    {
        if (_Tween_震动 != null)
        {
            _Tween_震动.Kill();
        }
        Debug.LogError("震动");
        _Tsf_震动.position = _StartPos_Model;
        _Tween_震动 = _Tsf_震动.DOShakePosition(0.33f, 0.2f, 10, 90f, false, true);
    }

    protected float _假死锁血百分比 = 0.3f;

    #region 动画专用
    protected int _AniID_站立 = Animator.StringToHash("站立");
    protected int _AniID_已死亡 = Animator.StringToHash("已死亡");
    protected int _AniID_死亡 = Animator.StringToHash("死亡");
    protected int _AniID_受击 = Animator.StringToHash("受击");
    protected int _AniID_复活 = Animator.StringToHash("复活");

    public void F_Ani_复活结束()
    {
        F_改变状态(1);
    }
    #endregion

}
