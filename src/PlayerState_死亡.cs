/*
 * Handles lethal damage in one of two ways. If the 四姐名刀 save is available, it is marked used, the
 * 名刀司命 flag is set for the 气力消耗 value of 招式 2016 read as seconds, and the player is knocked back
 * and returned to normal movement. Otherwise the player is marked dead, play stops, and a
 * coroutine knocks back, lays the player down, blinks and calls respawn. OnExit undoes the
 * kinematic body, alpha, shadow color and cloud.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using BELTELIO;

public class PlayerState_死亡 : Player_StateBase
{
    Color _color_影子;
    Coroutine _Cor_死亡;
    public override void OnEnter()
    {
        _color_影子 = _Mono组件._SR_影子.color;
        if (_Data.F_可以触发四姐名刀())
        {
            _Data._已经触发四姐名刀 = true;
            _Data._名刀司命 = true;
            BELTELIO_MonoSingleton<BELTELIO_TimerManager>.Instance.AddTimer(_Mono.gameObject, 四姐名刀._气力消耗, () =>
            {
                _Data._名刀司命 = false;
            }, 0f, BELTELIO_UpdateTimeMode.默认, 1);
            _Mono.StartCoroutine(Cor_名刀());
        }
        else
        {
            _Data._Is死亡 = true;

            GameManager._CanPlay = false;

            _Cor_死亡 = _Mono.StartCoroutine(Cor_死亡());
        }

    }
    /// <summary>
    /// Loaded once when the state object is built.
    /// </summary>
    DataInfo_Player招式 四姐名刀 = MyDataManager.F_Get_Player_招式系数(2016);
    IEnumerator Cor_名刀()
    {
        _Ani.Play(AniID._Player_死亡前跳跃);
        _Rb2D.velocity = (30f) * new Vector2(_Mono.transform.position.x - _Mono._BeAttack_Pos.x, 0f).normalized;
        _Mono.F_玩家转向_强制(_Mono._BeAttack_Pos.x - _Mono.transform.position.x);

        _Mono组件._SR_名刀.DOFade(0.8f, 0.25f);

        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_玩家_名刀司命();

        yield return new WaitForSeconds(0.45f);

        // Waits out the rest of the window minus the 1 s fade; with 5 s this is 3.55 s, so the
        // fade finishes 5 s after entry, and short windows clamp to 0.1 s.
        float _time = Mathf.Clamp(四姐名刀._气力消耗 - 0.45f - 1f, 0.1f, 四姐名刀._气力消耗);
        // The state change runs OnExit, which kills the model and shadow tweens but not the 名刀
        // fade, and the coroutine keeps running on _Mono.
        ChangeState(Player_StateName_Type.正常移动);

        yield return new WaitForSeconds(_time);

        _Mono组件._SR_名刀.DOFade(0f, 1f);
    }

    IEnumerator Cor_死亡()
    {
        _Ani.Play(AniID._Player_死亡前跳跃);
        _Rb2D.velocity = (30f) * new Vector2(_Mono.transform.position.x - _Mono._BeAttack_Pos.x, 0f).normalized;
        _Mono.F_玩家转向_强制(_Mono._BeAttack_Pos.x - _Mono.transform.position.x);


        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_玩家_死亡();

        yield return new WaitForSeconds(.5f);
        _Rb2D.bodyType = RigidbodyType2D.Kinematic;
        _Rb2D.velocity = Vector2.zero;
        _Ani.Play(AniID._Player_倒地);

        yield return new WaitForSeconds(0.75f);
        var t1 = new WaitForSeconds(0.1f);

        // Five off-on blinks of 0.1 s each, then the model stays hidden.
        for (int i = 0; i < 5; i++)
        {
            _Mono组件._SR_Model.SetAlpha(0); _Mono组件._SR_影子.SetAlpha(0);
            yield return t1;
            _Mono组件._SR_Model.SetAlpha(1); _Mono组件._SR_影子.SetAlpha(1);
            yield return t1;
        }

        _Mono组件._SR_Model.SetAlpha(0); _Mono组件._SR_影子.SetAlpha(0);
        yield return t1;
        // Clearing the handle first means a later OnExit has nothing to stop.
        _Cor_死亡 = null;
        BELTELIO_MonoSingleton<GameManager>.Instance.F_重生();
    }
    public override void OnExit()
    {
        if (_Cor_死亡 != null)
        {
            _Mono.StopCoroutine(_Cor_死亡);
        }
        _Mono组件._打飞机云.SetActive(false);
        _Mono组件._SR_Model.DOKill();
        _Mono组件._SR_影子.DOKill();
        _Rb2D.bodyType = RigidbodyType2D.Dynamic;
        _Mono组件._SR_Model.color = new Color(1f, 1f, 1f, 1f);
        // Restores the shadow color saved on entry.
        _Mono组件._SR_影子.color = _color_影子;
    }
    public override void OnUpdate()
    {

    }

}
