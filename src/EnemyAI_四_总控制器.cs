/*
 * Runs a four-piece boss fight and shows the pieces' combined health in one boss bar. Awake
 * initialises each piece in state 0 and sets up the camera. If the meeting dialogue was already
 * seen, the camera goes straight to its follow setup; otherwise the dialogue plays first. Pieces
 * report to F_检测假死 whenever they enter state 4 or 5. That call moves _当前阶段 through phases 1, 2 and
 * 3, reviving the next pieces each time, and ends the fight once all four are in state 5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using BELTELIO;
using UnityEngine;
using UnityEngine.Experimental.GlobalIllumination;
using UnityEngine.UI;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.U2D;
using static UnityEngine.GraphicsBuffer;
using Debug = UnityEngine.Debug;


public class EnemyAI_四_总控制器 : EnemyAI_Boss
{
    public Enemy_四_伞 _Enemy_四_伞;
    public Enemy_四_琵琶 _Enemy_四_琵琶;
    public Enemy_四_龙 _Enemy_四_龙;
    public Enemy_四_剑 _Enemy_四_剑;

    public ItemUI_BossHP _UI_BossHP;

    public C_AI_范围检测 _C_AI_范围检测;

    /// <summary>
    /// Set by either opening camera method and cleared by F_Boss战镜头_关闭. The victory path and
    /// OnDestroy both call the close method, and this flag means only the first call restores the
    /// camera.
    /// </summary>
    private bool _镜头已开启;


    public override Enum_对话 _对话类型_见面 => Enum_对话.四大天王_战斗前对话;
    public override Enum_对话 _对话类型_死亡 => Enum_对话.四大天王_战斗后对话;



    /// <summary>
    /// Sums the four pieces at read time, so they need their F_Init first. For example, four pieces
    /// of max 100 that have each lost 25 show 300 of 400.
    /// </summary>
    public float _Curr生命 => _Enemy_四_伞._Curr生命 + _Enemy_四_琵琶._Curr生命 + _Enemy_四_龙._Curr生命 + _Enemy_四_剑._Curr生命;
    public float _MaxHP => _Enemy_四_伞._MaxHP + _Enemy_四_琵琶._MaxHP + _Enemy_四_龙._MaxHP + _Enemy_四_剑._MaxHP;
    /// <summary>
    /// Changes only inside F_検测假死. After the phase-3 victory it becomes 4, so later calls match no
    /// branch and the victory sequence cannot be queued twice.
    /// </summary>
    private int _当前阶段 = 1;//1阶段,2阶段，3阶段

    protected override void Awake()
    {
        _当前阶段 = 1;

        _Enemy_四_剑.F_Init(this, 0);
        _Enemy_四_伞.F_Init(this, 0);
        _Enemy_四_琵琶.F_Init(this, 0);
        _Enemy_四_龙.F_Init(this, 0);

        var 已触发对话 = BELTELIO_MonoSingleton<MyDataManager>.Instance.F_判断对话((int)_对话类型_见面);
        if (已触发对话)
        {
            F_Boss战镜头_开启_2();
        }
        else
        {
            F_Boss战镜头_开启_1();
        }

        // After 1.66 s the sword and umbrella pieces enter state 6, which plays the revive
        // animation with the hurt collider off. Each piece's F_Ani_复活结束 then moves it to idle
        // state 1.
        StartCoroutine(Cor_延时调用(() =>
        {
            if (已触发对话)
            {
                _Enemy_四_剑.F_改变状态(6);
                _Enemy_四_伞.F_改变状态(6);
            }
            else
            {
                BELTELIO_MonoSingleton<UIManager>.Instance.F_触发对话(_对话类型_见面, () =>
                {
                    _Enemy_四_剑.F_改变状态(6);
                    _Enemy_四_伞.F_改变状态(6);

                    StartCoroutine(Cor_延时调用(() =>
                    {
                        F_Boss战镜头_开启_2();
                    }, 0.44f));

                });
            }
        }, 1.66f));
    }

    /// <summary>
    /// Each phase tests only its own pieces and returns after advancing, so one call moves at most
    /// one phase. If the sword reaches state 4 while the umbrella has not, nothing happens. When
    /// the umbrella follows, the lute and dragon revive 1.66 s later.
    /// </summary>
    public void F_检测假死()
    {
        Debug.LogError($"F_检测假死>>剑:{_Enemy_四_剑._已经进入过假死状态},伞:{_Enemy_四_伞._已经进入过假死状态},琵琶:{_Enemy_四_琵琶._已经进入过假死状态},龙:{_Enemy_四_龙._已经进入过假死状态}");
        if (_当前阶段 == 1)
        {
            if (_Enemy_四_剑._已经进入过假死状态 && _Enemy_四_伞._已经进入过假死状态)
            {
                StartCoroutine(Cor_延时调用(() =>
                {
                    _Enemy_四_琵琶.F_改变状态(6);
                    _Enemy_四_龙.F_改变状态(6);
                }, 1.66f));

                _当前阶段++;
                return;
            }
        }

        // Phase 2 revives all four pieces, but the sword and umbrella keep the health they had
        // when locked. Because their one-time lock is already used, they can now drop to state 5.
        if (_当前阶段 == 2)
        {
            if (_Enemy_四_琵琶._已经进入过假死状态 && _Enemy_四_龙._已经进入过假死状态)
            {
                StartCoroutine(Cor_延时调用(() =>
                {
                    _Enemy_四_剑.F_改变状态(6);
                    _Enemy_四_伞.F_改变状态(6);
                    _Enemy_四_琵琶.F_改变状态(6);
                    _Enemy_四_龙.F_改变状态(6);
                }, 1.66f));

                _当前阶段++;
                return;
            }
        }

        // All four must be in state 5 at the same call. The phase is bumped at once, so the
        // delayed sequence is queued only once.
        if (_当前阶段 == 3)
        {
            if (_Enemy_四_剑._当前状态 == 5 && _Enemy_四_伞._当前状态 == 5 && _Enemy_四_琵琶._当前状态 == 5 && _Enemy_四_龙._当前状态 == 5)
            {
                StartCoroutine(Cor_延时调用(() =>
                {
                    _UI_BossHP._可见性 = false;

                    BELTELIO_MonoSingleton<UIManager>.Instance.F_显示得胜(Enum_Enemy.四大天王, () =>
                    {
                        if(!BELTELIO_MonoSingleton<MyDataManager>.Instance.F_判断对话((int)_对话类型_死亡))
                        {
                            BELTELIO_MonoSingleton<UIManager>.Instance.F_触发对话(_对话类型_死亡, () =>
                            {
                                BELTELIO_MonoSingleton<MyDataManager>.Instance.F_击败Boss((int)Enum_Enemy.四大天王);
                                F_Action_Boss死亡();
                                F_Boss战镜头_关闭();
                                BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_收集灵韵();
                                BELTELIO_MonoSingleton<GameManager>.Instance._PC._Data.F_初始化属性(true);
                                BELTELIO_MonoSingleton<GameManager>.Instance._PC._Data.F_触发所有事件();
                                BELTELIO_MonoSingleton<GameManager>.Instance._PC._Data._Curr酒 = 999;
                            });
                        }
                        else
                        {
                            BELTELIO_MonoSingleton<MyDataManager>.Instance.F_击败Boss((int)Enum_Enemy.四大天王);
                            F_Action_Boss死亡();
                            F_Boss战镜头_关闭();
                            BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_收集灵韵();
                            BELTELIO_MonoSingleton<GameManager>.Instance._PC._Data.F_初始化属性(true);
                            BELTELIO_MonoSingleton<GameManager>.Instance._PC._Data.F_触发所有事件();
                            BELTELIO_MonoSingleton<GameManager>.Instance._PC._Data._Curr酒 = 999;
                        }
                    });
                }, 1.22f));
                _当前阶段++;
            }
        }

    }
    /// <summary>
    /// Waits in scaled time. The action never runs if this object is destroyed or deactivated
    /// before the delay ends.
    /// </summary>
    private IEnumerator Cor_延时调用(System.Action action, float delay)
    {
        yield return new WaitForSeconds(delay);

        action?.Invoke();
    }


    private void Start()
    {
        F_获取血条UI();
    }

    /// <summary>
    /// Called from Start, after Awake's F_Init has set each piece's max health, so the bar first
    /// shows full health.
    /// </summary>
    public void F_获取血条UI()
    {
        _UI_BossHP = BELTELIO_MonoSingleton<UIManager>.Instance.F_Get_ItemUI_BossHP();
        _UI_BossHP._可见性 = true;
        _UI_BossHP.F_SetVal(_Curr生命, _MaxHP);
        _UI_BossHP.F_设置名字("四大天王");

    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (_UI_BossHP != null)
        {
            Destroy(_UI_BossHP.gameObject);
        }
        F_Boss战镜头_关闭();
    }

    protected override void Update()
    {

    }

    public override bool _能活动 => true;

    /// <summary>
    /// Used on a first meeting. The camera is placed under external control, zoomed to orthographic
    /// size 15 and moved to world (0, 0) over 1.7 s.
    /// </summary>
    private void F_Boss战镜头_开启_1()
    {
        _镜头已开启 = true;
        BELTELIO_MonoSingleton<CameraController>.Instance._由外部控制中 = true;
        var myCamera = BELTELIO_MonoSingleton<CameraController>.Instance._Camera;
        BELTELIO_MonoSingleton<CameraController>.Instance.F_DOOrthoSize_设置镜头大小(15f, 0.75f);
        myCamera.transform.DOMoveX(0, 1.7f);
        myCamera.transform.DOMoveY(0, 1.7f);
    }

    private void F_Boss战镜头_开启_2()
    {
        _镜头已开启 = true;
        BELTELIO_MonoSingleton<CameraController>.Instance.F_设置补间跟随时间(2.5f);
        BELTELIO_MonoSingleton<CameraController>.Instance._由外部控制中 = false;
        BELTELIO_MonoSingleton<CameraController>.Instance._Camera.transform.DOLocalMove(new Vector2(0, Launcher._镜头偏移.y), 1.5f);
        BELTELIO_MonoSingleton<CameraController>.Instance.F_DOOrthoSize_设置镜头大小(Launcher._镜头默认大小 + 3, 0.75f);
        BELTELIO_MonoSingleton<CameraController>.Instance.F_刷新边界(-1f);
    }

    private void F_Boss战镜头_关闭()
    {
        if (_镜头已开启 == false)
        {
            return;
        }
        _镜头已开启 = false;
        BELTELIO_MonoSingleton<CameraController>.Instance.F_设置补间跟随时间(2.5f);
        BELTELIO_MonoSingleton<CameraController>.Instance._由外部控制中 = false;
        BELTELIO_MonoSingleton<CameraController>.Instance._Camera.transform.DOLocalMove(new Vector2(0, Launcher._镜头偏移.y), 1.5f);
        BELTELIO_MonoSingleton<CameraController>.Instance.F_DOOrthoSize_设置镜头大小(Launcher._镜头默认大小, 0.75f);
        BELTELIO_MonoSingleton<CameraController>.Instance.F_刷新边界(-1f);
    }

    public override void BeAttack(AttackInfo attackInfo)
    {

    }

    public override void F_添加状态()
    {

    }

    /// <summary>
    /// 仅刷新当前血量UI，使用改变后的值刷新
    /// </summary>
    public void F_更新血量UI()
    {
        _UI_BossHP.F_SetVal(_Curr生命, _MaxHP);
    }

}
