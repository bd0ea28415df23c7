/*
 * Performs a perfect dodge: spawns an afterimage, dashes at the configured roll speed along the
 * input direction or the facing, and makes the player unhittable and pass through enemies for 0.3
 * s before normal movement. It also primes the combo marker to 轻棍3, and jump, attack and roll
 * inputs cut the dodge short.
 */
using UnityEngine;
using DG.Tweening;
using BELTELIO;


public class PlayerState_完美闪避 : Player_StateBase
{
    public float _翻滚速度;
    public PlayerState_完美闪避()
    {
        _翻滚速度 = BELTELIO_MonoSingleton<MyDataManager>.Instance._SOData_Player.翻滚速度;
    }
    public override void OnEnter()
    {
        _Rb2D.drag = 0f;
        _Rb2D.velocity = Vector2.zero;
        GameObject.Instantiate(_Mono组件._GO_完美闪避残影Prefab, _Mono.transform.position, Quaternion.identity);


        _Ani.Play(AniID._Player_完美闪避);

        // With no input the dash follows the facing, e.g. facing right at speed 20 gives (20, 0).
        if (_Data._Dir == Vector2.zero)
        {
            _Rb2D.velocity = new Vector2(((_Data._朝向右边) ? 1 : -1) * _翻滚速度, 0f);
        }
        else
        {
            _Rb2D.velocity = _Data._Dir * _翻滚速度;
        }

        F_玩家转向(-_Rb2D.velocity.x);

        _Data._可以受击 = false;
        _Timer = 0.3f;
        _NextState = Player_StateName_Type.正常移动;
        // The combo marker outlives the dodge by 0.3 s, so it lasts 0.6 s from entry.
        _Data._State_攻击连段_判定Timer = _Timer + 0.3f;
        _Data._State_攻击连段_判定 = Player_StateName_Type.轻棍3;

        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_玩家_完美闪避();

        // Layers Enemy and 玩家 stop colliding for the dodge; OnExit must re-enable this, or the player
        // keeps passing through that layer.
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, true);
    }

    public override void OnExit()
    {
        _Rb2D.drag = 5f;
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, false);
        _Data._可以受击 = true;
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

    }


    public override void F_跳跃Down()
    {
        ChangeState(Player_StateName_Type.跳跃);
    }

    public override void F_轻攻击Down()
    {
        //反击破
        ChangeToState(Player_StateName_Type.轻棍3);
    }

    public override void F_重攻击Down()
    {
        ChangeState(Player_StateName_Type.蓄力);
    }
    public override void F_翻滚()
    {
        ChangeState(Player_StateName_Type.翻滚);
    }

}
