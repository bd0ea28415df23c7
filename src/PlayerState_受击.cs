/*
 * Plays the weak or normal hit animation, pushes the player horizontally away from the hit point
 * while turning to face it, and stores the stun time in _Timer with normal movement as _NextState.
 */
using UnityEngine;
using DG.Tweening;
using BELTELIO;

public class PlayerState_受击 : Player_StateBase
{
    public override void OnEnter()
    {
        if (_Data._本次硬直是虚弱动作)
        {
            _Ani.Play(AniID._Player_虚弱动作);
        }
        else //受击
        {
            _Ani.Play(AniID._Player_受击);
        }

        _Rb2D.drag = 5.0f;
        _Rb2D.velocity = new Vector2(_Mono.transform.position.x - _Mono._BeAttack_Pos.x, 0f).normalized * _Mono._BeAttack_击退力度;

        //关闭蛋刀的蓄力特效
        _Mono组件._Player_蓄力特效.gameObject.SetActive(false);

        F_玩家转向(_Mono._BeAttack_Pos.x - _Mono.transform.position.x);

        // Durations of 0.05 s or less, zero included, fall back to the default.
        if (_Data._本次受击时长 <= 0.05f)
        {
            _Data._本次受击时长 = _Data._默认受击时长;
        }

        _Timer = _Data._本次受击时长;
        _NextState = Player_StateName_Type.正常移动;
    }



    public override void OnExit()
    {

    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

}
