/*
 * Dodge state. On entry it zeroes drag, turns on invulnerability and ignores Enemy/玩家 collisions.
 * It launches at _闪避速度 along the input direction, or along the facing when there is no input,
 * spends 神力, and starts a _闪避持续时间 countdown. When the countdown ends OnUpdate switches to
 * _NextState, which is always 正常移动 here. OnExit restores vulnerability, drag 5 and collisions.
 */
using UnityEngine;

public class PlayerState_化形_闪避 : PlayerState_化形_Base
{
    protected TypeName_化形 _NextState;
    /// <summary>
    /// The animation name is hashed once per instance, so Play receives an int id rather than a
    /// string.
    /// </summary>
    public int _闪避动画名称 = Animator.StringToHash("闪避");
    public override void OnEnter()
    {
        _Data._Rb2D.drag = 0;
        _Data._不可受击状态 = true;
        _NextState = TypeName_化形.正常移动;
        _Data.F_Move_不播放动画();
        BELTELIO.BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_广智闪避();
        if (_Data._Dir == Vector2.zero)
        {
            _Data._Rb2D.velocity = new Vector2((_Data._朝向右边 ? 1 : -1) * _Data._闪避速度,0);
        }
        else
        {
            _Data._Rb2D.velocity = _Data._Dir * _Data._闪避速度;
        }
        // 神力 can drop below zero here. Back in 正常移动 that makes the next update leave the form.
        _Data._Curr神力 -= _Data._闪避消耗神力;
        _Timer = _Data._闪避持续时间;
        _Data._Mono组件_化形._Ani.Play(_闪避动画名称);
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, true);
    }



    public override void OnExit()
    {
        _Data._不可受击状态 = false;
        _Data._Rb2D.drag = 5;
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, false);
    }

    public override void OnUpdate()
    {
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            F_化形_ChangeState(_NextState);
        }
    }
}
