using UnityEngine;
using DG.Tweening;
using BELTELIO;


public class PlayerState_喝酒 : Player_StateBase
{
    public override void OnEnter()
    {
        _Rb2D.velocity = Vector2.zero;
        _Ani.Play(AniID._Player_喝酒);
        _Timer = 0.6f;
        _NextState = Player_StateName_Type.正常移动;

        _Data._Curr酒--;
        // Heals a fraction of max health, e.g. max 100 with 葫芦_恢复 0.3 adds 30; the result is capped
        // at max.
        _Data._Curr生命 = Mathf.Clamp(_Data._Curr生命 + _Data._Max生命 * _Data._葫芦_恢复, 0f, _Data._Max生命);

        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_玩家_喝酒();
    }
    public override void OnExit()
    {

    }

}
