/*
 * Drives the tank form: input eases a target velocity toward per-axis top speeds, the rigidbody
 * eases toward that target, and the tank object gets ram detection, movement speed and firing from
 * it. Entering hides the player sprite, shows the tank and makes the body very heavy, and exiting
 * restores sprite, mass and drag. Either attack button sets a fire flag that the update loop turns
 * into shots on a timer, and incoming hits are ignored.
 */
using UnityEngine;
using BELTELIO;
using DG.Tweening;


public class PlayerState_坦克 : Player_StateBase
{
    Vector2 _最大速度 = new Vector2(8f, 3f);
    bool _开火 = false;
    Vector2 _当前速度 = Vector2.zero;
    public override void OnEnter()
    {
        _Mono组件._GO_坦克.F_设置背上角色装扮();
        _Mono组件._GO_坦克.gameObject.SetActive(true);
        _Mono组件._SR_Model.SetAlpha(0f);
        _Mono组件._Rb2D.drag = 1f;
        _Mono组件._Rb2D.mass = 9999;
        _当前速度 = Vector2.zero;
        _Timer = 0f;
        _开火 = false;
        _Mono._m开启反弹弹道 = false;
    }

    public override void OnExit()
    {
        _Mono组件._GO_坦克.gameObject.SetActive(false);
        _Mono组件._SR_Model.SetAlpha(1f);
        _Mono组件._Rb2D.mass = 5f;
        _Mono组件._Rb2D.drag = 5f;
    }

    public override void OnUpdate()
    {

        var x = MyInputManager.Horizontal;
        // Halving means vertical input must exceed 0.2 raw to pass the 0.1 threshold below.
        var y = MyInputManager.Vertical/2f;

        if (x > 0.1f)
        {
            // The lerp factor is deltaTime, so at 60 fps about 1.7% of the gap closes each frame:
            // from 0 toward 8, the first frame gives about 0.13.
            _当前速度.x = Mathf.Lerp(_当前速度.x, _最大速度.x, Time.deltaTime * 1f);
        }
        else if (x < -0.1f)
        {
            _当前速度.x = Mathf.Lerp(_当前速度.x, -_最大速度.x, Time.deltaTime * 1f);
        }
        else
        {
            _当前速度.x = Mathf.Lerp(_当前速度.x, 0, Time.deltaTime * 1f);
        }


        if (y > 0.1f)
        {
            _当前速度.y = Mathf.Lerp(_当前速度.y, _最大速度.y, Time.deltaTime * 1f);

        }
        else if (y < -0.1f)
        {
            _当前速度.y = Mathf.Lerp(_当前速度.y, -_最大速度.y, Time.deltaTime * 1f);
        }
        else
        {
            _当前速度.y = Mathf.Lerp(_当前速度.y, 0f, Time.deltaTime * 1f);
        }


        // Ram detection is on while either axis passes 60% of its own top speed.
        if (Mathf.Abs(_当前速度.x) > _最大速度.x * 0.6f || Mathf.Abs(_当前速度.y) > _最大速度.y * 0.6f)
        {
            _Mono组件._GO_坦克.F_开启或关闭冲撞检测(true);
        }
        else
        {
            _Mono组件._GO_坦克.F_开启或关闭冲撞检测(false);
        }

        //特殊 玩家刚刚设定坦克的朝向时 需要马上设置朝向
        if (_Data._Mono组件._Rb2D.velocity.x > 0.1f && _当前速度.x > 0.1f)
        {
            F_玩家转向(1f);
        }
        else if (_Data._Mono组件._Rb2D.velocity.x < -0.1f && _当前速度.x < -0.1f)
        {
            F_玩家转向(-1f);
        }


        // The body follows the target ten times faster than the target follows input, so it
        // catches up quickly.
        _Data._Mono组件._Rb2D.velocity = Vector2.Lerp(_Data._Mono组件._Rb2D.velocity, _当前速度, Time.deltaTime * 10f);

        // Squared speed is scaled down; at full (8, 3) this is 73 × 0.11 ≈ 8.03.
        _Mono组件._GO_坦克.F_设置移动速度(_当前速度.sqrMagnitude * 0.11f);

        // While the fire flag holds, a shot fires whenever _Timer has run out, and F_开火 resets it
        // to 0.77 s, giving one shot every 0.77 s.
        if (_Timer <= 0f)
        {
            if (_开火)
            {
                F_开火();
            }

        }
        else
        {
            _Timer -= Time.deltaTime;
        }
    }

    public bool F_PlayerMove_坦克(float speed, bool can转向 = true)
    {
        var x = MyInputManager.Horizontal;
        var y = MyInputManager.Vertical/2f;

        _Data._Dir = new Vector2(x, y).normalized;

        _Data._Mono组件._Rb2D.velocity = Vector2.Lerp(_Data._Mono组件._Rb2D.velocity, speed * _Data._Dir, Time.deltaTime * 20f);

        if (can转向)
        {
            F_玩家转向(x);
        }
        if (x == 0f && y == 0f)
        {
            return false;
        }
        else
        {
            return true;
        }


    }


    void F_开火()
    {
        _Timer = 0.77f;
        _Mono组件._GO_坦克.F_开火();
    }


    public override void F_重攻击Down()
    {
        _开火 = true;
    }
    public override void F_重攻击Up()
    {
        _开火 = false;
    }
    public override void F_轻攻击Down()
    {
        F_重攻击Down();
    }
    public override void F_轻攻击Up()
    {
        F_重攻击Up();
    }

    public override void F_装备AK()
    {
        ChangeToState(Player_StateName_Type.正常移动);
    }

    public override void BeAttack(AttackInfo attackInfo)
    {
        //原地不动
    }

}
