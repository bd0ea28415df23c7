using UnityEngine;

/// <summary>
/// Form stagger: knocked away from the hit along x, facing the attacker, then back to 正常移动.
/// </summary>
public class PlayerState_化形_受击 : PlayerState_化形_Base
{
    public int _AniID_受击 = Animator.StringToHash("受击");

    public override void OnEnter()
    {
        PlayerController mono = _Data._MonoPlayer;
        _Data._Mono组件_化形._Ani.Play(_AniID_受击);
        _Data._Rb2D.drag = 5.0f;
        _Data._Rb2D.velocity = new Vector2(mono.transform.position.x - mono._BeAttack_Pos.x, 0f).normalized * mono._BeAttack_击退力度;
        mono.F_玩家转向(mono._BeAttack_Pos.x - mono.transform.position.x);
        _Timer = mono._Data._默认受击时长;
        Debug.Log($"化形_受击>>生命={_Data._Curr生命}");
    }

    public override void OnUpdate()
    {
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            F_化形_ChangeState(TypeName_化形.正常移动);
        }
    }
}
