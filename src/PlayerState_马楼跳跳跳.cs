/*
 * Has the player ride the `凤翅将军` mount, running right at a fixed speed. The rider charges jumps,
 * and how long the jump key was held decides the jump height. `OnEnter` reshapes the collider and
 * rigidbody for the mount. `OnExit` sets them back according to `_退出恢复刚体设置`. An overlap box under
 * the player detects ground, both for allowing a jump and for ending one. Both attack buttons act
 * as jump, and hits are ignored.
 */
using DG.Tweening;
using BELTELIO;
using System.Collections.Generic;
using UnityEngine;

public class PlayerState_马楼跳跳跳 : Player_StateBase
{
    private float _重力 = 11.5f;
    private float _移动速度 = 14f;
    private float _跳跃高度 = 4;                           //按下时的跳跃高度
    private float _最大跳跃高度 = 20;                       //一直按下跳跃时
    /// <summary>
    /// Vertical velocity is clamped to this range on every move update.
    /// </summary>
    private Vector2 _垂直速度范围 = new Vector2(-16.5f, 80);//垂直速度的范围
    /// <summary>
    /// Holding the key this long takes the jump from `_跳跃高度` to `_最大跳跃高度`. The energy bar fills
    /// over the same time.
    /// </summary>
    private float _达到最大跳跃高度时间 = 2;                //高度从_跳跃高度 变到 _最大跳跃高度 需要的时间
    private float _按下跳跳跃键的时间;
    private bool _跳跃中;
    //环境检测
    private ContactFilter2D _CF2D = new ContactFilter2D()
    {
        useTriggers = false,
        useLayerMask = true,
        layerMask = ~LayerMask.GetMask("Player"),
    };
    /// <summary>
    /// A reused buffer for the ground overlap. The filter skips triggers and the `Player` layer, so
    /// the player's own collider never counts as ground.
    /// </summary>
    List<Collider2D> results = new List<Collider2D>();
    private Vector2 _地面检测Box大小 = new Vector2(3.75f, 1f); //本体碰撞大小

    private Tween _Tween_能量条显示;
    private Tween _Tween_能量条进度;



    /// <summary>
    /// `OnEnter` sets this to true, and `OnExit` reads it to decide how to restore the rigidbody.
    /// </summary>
    public bool _退出恢复刚体设置;//战局自动结束时不用恢复

    public override void OnEnter()
    {
        _Mono组件._GO_凤翅将军.F_播放移动动画();
        _Mono组件._GO_凤翅将军.F_设置背上角色装扮();
        _Mono组件._GO_凤翅将军.gameObject.SetActive(true);
        _Mono组件._SR_Model.SetAlpha(0);
        _按下跳跳跃键的时间 = Time.time;

        _Mono组件._Co_自身碰撞器.enabled = true;
        _Timer = 0;
        _Mono._m开启反弹弹道 = false;

        _Rb2D.drag = 0.114514f;
        _Rb2D.gravityScale = _重力;
        _Mono组件._SR_影子.SetAlpha(0);
        _Mono组件._Co_自身碰撞器.direction = CapsuleDirection2D.Horizontal;
        _Mono组件._Co_自身碰撞器.offset = _Mono组件._碰撞器_凤翅将军偏移;
        _Mono组件._Co_自身碰撞器.size = _Mono组件._碰撞器_凤翅将军大小;


        _退出恢复刚体设置 = true;

        _Mono组件._GO_凤翅将军._CG_能量条.alpha = 0;
        _跳跃中 = true;


        _Ani.Play(AniID._Player_站立);


        // The running tweens are killed first, so an unfinished fill tween can't overwrite the
        // zero set below.
        _Tween_能量条显示?.Kill();
        _Tween_能量条进度?.Kill();
        _Mono组件._GO_凤翅将军._ItemUI_能量条._Img_实.fillAmount = 0;
    }

    public void F_设置能量条显示(bool 显示)
    {
        _Tween_能量条显示?.Kill();
        // The bar fades in over 0.1 s and out over 0.2 s. The earlier fade is killed so two fades
        // don't compete.
        _Tween_能量条显示 = _Mono组件._GO_凤翅将军._CG_能量条.DOFade(显示 ? 1 : 0, 显示 ? 0.1f : 0.2f);
    }
    public void F_设置能量条进度(float 进度, float time)
    {
        _Tween_能量条进度?.Kill();
        _Tween_能量条进度 = _Mono组件._GO_凤翅将军._ItemUI_能量条._Img_实.DOFillAmount(进度, time);
    }


    public override void OnExit()
    {
        _Mono组件._GO_凤翅将军._CG_能量条.alpha = 0;
        _Mono组件._SR_Model.SetAlpha(1);
        _Mono组件._GO_凤翅将军.gameObject.SetActive(false);
        // With the flag set the body goes back to drag 5 and no gravity; without it only the gravity
        // scale of 5 is set.
        if (_退出恢复刚体设置)
        {
            _Rb2D.drag = 5;
            _Rb2D.gravityScale = 0f;
        }
        else
        {
            _Rb2D.gravityScale = 5;
        }
    }

    private Vector2 _地面检测Box中心
    {
        get
        {
            return (Vector2)_Mono组件.transform.position + new Vector2(0 , -0.2f);
        }
    }
    public override void OnUpdate()
    {
        F_下地狱Move(_移动速度);
        // A landing counts once a jump is under way, vertical speed is below 0.2, and the box
        // touches something.
        if (_跳跃中 && _Rb2D.velocity.y < 0.2f && Physics2D.OverlapBox(_地面检测Box中心, _地面检测Box大小, 0, _CF2D, results) > 0)
        {
            _Mono组件._GO_凤翅将军.F_播放移动动画();
            _跳跃中 = false;

        }
    }

    /// <summary>
    /// Draws the same box that the ground checks use, with debug lines.
    /// </summary>
    private void DrawDetectionArea()
    {
        Color boxColor = Color.blue; // 检测区域框颜色

        // 绘制检测到的区域
        Vector2 boxHalfSize = _地面检测Box大小 * 0.5f; // 检测区域的一半大小
        Vector2 boxPosition = _地面检测Box中心;// 绘制中心
        Vector2 topLeft = boxPosition + new Vector2(-boxHalfSize.x, boxHalfSize.y);
        Vector2 topRight = boxPosition + new Vector2(boxHalfSize.x, boxHalfSize.y);
        Vector2 bottomLeft = boxPosition + new Vector2(-boxHalfSize.x, -boxHalfSize.y);
        Vector2 bottomRight = boxPosition + new Vector2(boxHalfSize.x, -boxHalfSize.y);

        Debug.DrawLine(topLeft, topRight, boxColor);
        Debug.DrawLine(topRight, bottomRight, boxColor);
        Debug.DrawLine(bottomRight, bottomLeft, boxColor);
        Debug.DrawLine(bottomLeft, topLeft, boxColor);
    }


    public bool F_下地狱Move(float speed, bool can转向 = true)
    {
        // Direction is fixed at 1, so the rider always faces right and the method always returns
        // true. Vertical speed is kept but clamped, so −20 becomes −16.5.
        float dirX = 1;
        Vector2 velocity = new Vector2(speed * dirX, _Rb2D.velocity.y);
        velocity.y = Mathf.Clamp(velocity.y, _垂直速度范围.x, _垂直速度范围.y);
        _Rb2D.velocity = velocity;
        if (can转向)
        {
            F_玩家转向(dirX);
        }
        if (dirX == 0)
        {
            return false;
        }

        return true;
    }

    public override void F_跳跃Down()
    {
        _按下跳跳跃键的时间 = Time.time;
        F_设置能量条显示(true);
        F_设置能量条进度(1, _达到最大跳跃高度时间);
    }
    public override void F_跳跃Up()
    {
        F_设置能量条显示(false);
        _Tween_能量条进度?.Kill();
        _Mono组件._GO_凤翅将军._ItemUI_能量条._Img_实.fillAmount = 0;

        float 间隔 = Time.time - _按下跳跳跃键的时间;
        // Jumping is only possible when grounded at release. Holding for 1 s gives `Lerp(4, 20,
        // 0.5)` = 12. `Lerp` clamps its factor, so holding 2 s or longer gives 20.
        if (Physics2D.OverlapBox(_地面检测Box中心, _地面检测Box大小, 0, _CF2D, results) > 0)
        {
            _Mono组件._GO_凤翅将军.F_播放跳跃动画();
            F_跳跃(Mathf.Lerp(_跳跃高度, _最大跳跃高度, 间隔 / _达到最大跳跃高度时间));
            AudioManager.Instance.F_Play_SFX_玩家_跳跃_翻滚();
            _跳跃中 = true;

        }
    }

    public override void F_特殊操作_1()
    {
        // This only re-arms the landing check, so the next ground contact switches the mount back
        // to its move animation.
        _跳跃中 = true;
        Debug.LogError("特殊操作_1: 下地狱100层翻滚");
    }

    private void F_跳跃(float 高度)
    {
        Vector2 velocity = _Rb2D.velocity;
        // Sets the vertical speed from the height, the gravity scale and the mass. At mass 1 with
        // a gravity scale of 11.5, a height of 12 gives √552 ≈ 23.5.
        velocity.y = Mathf.Sqrt(4 * 高度 * _Rb2D.gravityScale * _Rb2D.mass);
        _Rb2D.velocity = velocity;
    }
    public override void F_外部施加跳跃高度(float 高度)
    {
        F_跳跃(高度);
    }



    /// <summary>
    /// Heavy and light attack presses and releases all stand in for the jump key.
    /// </summary>
    public override void F_重攻击Down()
    {
        F_跳跃Down();
    }

    public override void F_重攻击Up()
    {
        F_跳跃Up();
    }

    public override void F_轻攻击Down()
    {
        F_跳跃Down();
    }

    public override void F_轻攻击Up()
    {
        F_跳跃Up();
    }

    /// <summary>
    /// Left empty, so hits have no effect while riding.
    /// </summary>
    public override void BeAttack(AttackInfo attackInfo)
    {
    }
}
