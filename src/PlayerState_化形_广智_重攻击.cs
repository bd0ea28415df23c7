/*
 * Runs the 广智 form's heavy attack. OnEnter reads _Data._重击选项, loads the matching move data fetched
 * in the constructor, and starts one coroutine on _Mono组件_化形. That coroutine plays the animations,
 * pushes the Rigidbody2D on a fixed timeline and finally returns to 正常移动. OnExit resets the option
 * to 普通, clears the charge-release flag, restores Enemy/玩家 collision and drag 5, and stops every
 * coroutine on that component. Leaving the state early therefore cancels a move mid-flight and
 * still undoes its physics changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerState_化形_广智_重攻击 : PlayerState_化形_Base
{
    #region Temp
    DataInfo_Player招式 突刺;
    DataInfo_Player招式 撑杆跳;


    DataInfo_Player招式 大风车;

    #endregion

    /// <summary>
    /// Each move record is looked up by id once, when the state object is built, and reused on
    /// every entry.
    /// </summary>
    public PlayerState_化形_广智_重攻击()
    {
        突刺 = MyDataManager.F_Get_Player_招式系数(200104);
        大风车 = MyDataManager.F_Get_Player_招式系数(200105);
        撑杆跳 = MyDataManager.F_Get_Player_招式系数(200106);
    }
    public override void OnEnter()
    {
        _Data._释放蓄力状态 = true;
        // 普通, the option of a heavy press from 正常移动, thrusts too.
        if (_Data._重击选项 == Enum_化形_重攻击.单手突刺 || _Data._重击选项 == Enum_化形_重攻击.普通)
        {
            _Data.F_设置攻击(突刺);
            _Data._Mono组件_化形.StartCoroutine(Cor_突刺());
        }
        else if (_Data._重击选项 == Enum_化形_重攻击.撑杆跳)
        {
            _Data.F_设置攻击(撑杆跳);
            // 撑杆跳 and 大风车 spend the whole charge on entry, while the thrust branch leaves _Curr蓄力
            // untouched.
            _Data._Curr蓄力 = 0;
            _Data._Mono组件_化形.StartCoroutine(Cor_撑杆跳());
        }
        else if (_Data._重击选项 == Enum_化形_重攻击.大风车)
        {
            _Data.F_设置攻击(大风车);
            _Data._Curr蓄力 = 0;
            _Data._Mono组件_化形.StartCoroutine(Cor_大风车());
        }


    }
    public override void OnExit()
    {
        _Data._重击选项 = Enum_化形_重攻击.普通;
        _Data._释放蓄力状态 = false;
        // The collision restore must also happen here, because a state change during the dash
        // window stops the coroutine before it can re-enable collisions itself.
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, false);
        // This stops every coroutine running on _Mono组件_化形, not only the one started in OnEnter.
        _Data._Mono组件_化形.StopAllCoroutines();
        _Data._Rb2D.drag = 5;
        _Data._Mono组件_化形._C_攻击判断._是蓄力攻击 = false;
    }
    IEnumerator Cor_突刺()
    {
        _Data._Mono组件_化形._Ani.Play("突刺_0");
        Vector2 currDir;
        // The direction is fixed before the 0.5 s wind-up, so input during the wind-up does not
        // steer the dash. With no input it follows the facing, for example (-1, 0) when facing
        // left.
        if (_Data._Dir == Vector2.zero)
        {
            currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        }
        else
        {
            currDir = _Data._Dir;
        }
        yield return new WaitForSeconds(0.5f);

        _Data._Mono组件_化形._Ani.Play("突刺_1");
        // Drag is zeroed so the 44-unit velocity holds for the whole 0.15888 s dash, and layers Enemy
        // and 玩家 stop colliding for that window.
        _Data._Rb2D.drag = 0;
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, true);
        // With drag at 0 this covers roughly 44 × 0.15888 ≈ 7 units along currDir, unless
        // something else changes the velocity.
        _Data._Rb2D.velocity = currDir * 44;
        yield return new WaitForSeconds(0.15888f);
        Physics2D.IgnoreLayerCollision((int)GameData.LayerName.Enemy, (int)GameData.LayerName.玩家, false);
        _Data._Rb2D.drag = 5;

        _Data._Mono组件_化形._Ani.Play("突刺_2");

        yield return new WaitForSeconds(0.3f);


        // The full thrust lasts about 0.5 + 0.159 + 0.3 ≈ 0.96 s before control returns to normal
        // movement.
        F_化形_ChangeState(TypeName_化形.正常移动);
    }
    IEnumerator Cor_撑杆跳()
    {
        _Data._Mono组件_化形._Ani.Play("撑杆跳");
        // 撑杆跳

        Vector2 currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        // The velocity is applied one frame after the animation starts.
        yield return null;
        _Data._Rb2D.velocity = currDir * 10;
        yield return new WaitForSeconds(0.2f);
        // Before the second and third pushes, the player turns to the current horizontal input and
        // the direction is re-read. This lets the vault reverse mid-move while its speed climbs
        // 10, then 15, then 20.
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        yield return null;
        _Data._Rb2D.velocity = currDir * 15;

        yield return new WaitForSeconds(0.25f);
        _Data._MonoPlayer.F_玩家转向(MyInputManager.Horizontal);
        currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        yield return null;
        _Data._Rb2D.velocity = currDir * 20;

        // After 0.17 s the slam effect spawns 2.75 units in front on the facing side (x − 2.75
        // when facing left), with no rotation.
        yield return new WaitForSeconds(0.17f);
        // 实例化效果。
        GameObject.Instantiate(_Data._Mono组件_化形._拍地板特效Prefab, _Data._Mono组件_化形.transform.position + new Vector3((_Data._朝向右边 ? 1 : -1) * 2.75f, 0, 0), Quaternion.identity);

        yield return new WaitForSeconds(0.35f);


        F_化形_ChangeState(TypeName_化形.正常移动);
    }

    IEnumerator Cor_大风车()
    {
        _Data._Mono组件_化形._Ani.Play("大风车");

        Vector2 currDir;
        if (_Data._Dir == Vector2.zero)
        {
            currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        }
        else
        {
            currDir = _Data._Dir;
        }

        // Drag is not zeroed here, so the speed is re-applied every 0.075 s to hold it near 15.
        // Eight steps make the spin last about 0.6 s in the direction chosen at its start.
        for (int i = 0; i < 8; i++)
        {
            _Data._Rb2D.velocity = currDir * 15;
            yield return new WaitForSeconds(0.075f);
        }



        F_化形_ChangeState(TypeName_化形.正常移动);
    }

    /// <summary>
    /// All timing for this state lives in the coroutines, so there is no per-frame work.
    /// </summary>
    public override void OnUpdate()
    {

    }
}
