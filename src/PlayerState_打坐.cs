/*
 * Stops the player, plays the meditation animation, and counts down 1.35 s before returning to
 * normal movement.
 */
using UnityEngine;
using BELTELIO;


public class PlayerState_打坐 : Player_StateBase
{
    public override void OnEnter()
    {
        _Rb2D.velocity = Vector2.zero;
        _Ani.Play(AniID._Player_打坐);
        _Timer = 1.35f;
    }

    public override void OnExit()
    {

    }

    public override void OnUpdate()
    {
        _Timer -= Time.deltaTime;

        if (_Timer <= 0f)
        {
            ChangeState(Player_StateName_Type.正常移动);
        }
    }

}
