/*
 * Shared light-attack combo for transformed forms. Subclass coroutines call F_攻击前配置 to set each
 * hit's length into _Timer. OnUpdate counts that down, then either plays the next hit in place or
 * switches to _NextState. A light or roll press before expiry queues the follow-up and trims the
 * remaining time once per hit. _Data._轻攻击序号 keeps the combo position between entries, and every
 * registered hit adds the current move's 棍势值 to the charge.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class PlayerState_化形_轻攻击Base : PlayerState_化形_Base
{
    protected DataInfo_Player招式 攻击_1;
    protected DataInfo_Player招式 攻击_2;
    protected DataInfo_Player招式 攻击_3;
    protected TypeName_化形 _NextState;

    protected Coroutine _Cor_轻攻击;

    protected float _该段后摇可缩短时间;
    protected bool _已经缩短过后摇;
    public override void OnEnter()
    {
        // OnExit removes this subscription by clearing all callbacks, so each entry adds it
        // exactly once.
        _Data._Mono组件_化形._C_攻击判断._攻击命中回调 += F_攻击命中回调;
        _NextState = TypeName_化形.正常移动;
        // 5 is only a placeholder until the started coroutine calls F_攻击前配置, which replaces it
        // with the hit's real length.
        _Timer = 5;
        _已经缩短过后摇 = false;
        _该段后摇可缩短时间 = 0.1f;
        _PlayAtk();

    }

    public override void OnUpdate()
    {
        _Timer -= Time.deltaTime;
        if (_Timer <= 0)
        {
            _Timer = 5;
            if (_NextState == TypeName_化形.轻攻击)
            {
                // Chaining restarts the coroutine without leaving the state, so OnEnter does not
                // rerun and the hit callback is not subscribed twice.
                _PlayAtk();
            }
            else
                F_化形_ChangeState(_NextState);
        }
    }

    public override void OnExit()
    {
        _Data._Mono组件_化形._C_攻击判断.F_清空回调();
        if (_Cor_轻攻击 != null)
        {
            _Data._Mono组件_化形.StopCoroutine(_Cor_轻攻击);
            _Cor_轻攻击 = null;
        }

    }



    public override void F_轻攻击()
    {
        // Example with a 0.5 s hit that allows 0.22 s of shortening: pressing with 0.3 s left
        // drops the timer to 0.08. A second press in the same hit changes nothing, because
        // _NextState is already 轻攻击.
        if (_Data._轻攻击序号 <= 3 && _NextState != TypeName_化形.轻攻击)
        {
            if (!_已经缩短过后摇)
            {
                _已经缩短过后摇 = true;
                _Timer -= _该段后摇可缩短时间;
            }
            _NextState = TypeName_化形.轻攻击;
        }
    }



    protected void F_攻击前配置(DataInfo_Player招式 player招式, string aniName,
    float timer_攻击时长, float timer_连段判断额外时长,
    float timer_可缩短后摇)
    {
        _NextState = TypeName_化形.正常移动;
        _已经缩短过后摇 = false;
        _Data.F_设置攻击(player招式, false);
        _Data._Mono组件_化形._Ani.Play(aniName);
        _Timer = timer_攻击时长;
        // The combo window written to _Data runs past the hit itself, for example 0.5 + 0.2 = 0.7
        // s.
        _Data._State_攻击连段_判定Timer = timer_攻击时长 + timer_连段判断额外时长;
        _该段后摇可缩短时间 = timer_可缩短后摇;
        Debug.LogError($"AniName={aniName}aniTime={timer_攻击时长},,连招判定Timer={_Data._State_攻击连段_判定Timer},摇可缩短时间={_该段后摇可缩短时间}");
    }

    protected virtual void _PlayAtk()
    {
        // The sequence advances before each hit plays: 1 plays 攻击_1 and stores 2, and 2 plays 攻击_2
        // and stores 3. Any other value plays 攻击_3 and wraps back to 1.
        if (_Data._轻攻击序号 == 1)
        {
            _Data._轻攻击序号 = 2;
            _Cor_轻攻击 = _Data._Mono组件_化形.StartCoroutine(Cor_攻击_1());
        }
        else if (_Data._轻攻击序号 == 2)
        {
            _Data._轻攻击序号 = 3;
            _Cor_轻攻击 = _Data._Mono组件_化形.StartCoroutine(Cor_攻击_2());
        }
        else
        {
            _Data._轻攻击序号 = 1;
            _Cor_轻攻击 = _Data._Mono组件_化形.StartCoroutine(Cor_攻击_3());
        }
    }
    protected virtual void F_攻击命中回调()
    {
        _Data._Curr蓄力 += _Data._Data_Player_招式系数._棍势值;
    }


    public override void F_翻滚()
    {
        // A roll does not interrupt the hit. It is taken when the timer runs out, and a later
        // light press can still overwrite it.
        _NextState = TypeName_化形.闪避;
    }
    protected abstract IEnumerator Cor_攻击_1();
    protected abstract IEnumerator Cor_攻击_2();
    protected abstract IEnumerator Cor_攻击_3();
}
