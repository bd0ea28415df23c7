/*
 * 黄龙 form's heavy attack. 单手突刺, 普通 and any unmatched option run a ground dash, and 识破 runs a short
 * parry lunge that absorbs stagger hits. 空中龙车 is a chain of coroutines that aim at the nearest
 * enemy and dash. At each landing point the move continues upward only if heavy was pressed during
 * the open window and charge is above 0.95, and each dash spends 1 charge. OnExit undoes the
 * layer, drag, invulnerability and option changes and stops all coroutines, so any step can be cut
 * short safely.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerState_化形_黄龙_重攻击 : PlayerState_化形_Base
{
    #region 
    DataInfo_Player招式 识破;
    DataInfo_Player招式 重击单手突刺;
    DataInfo_Player招式 空中龙车_第一段;
    DataInfo_Player招式 空中龙车_第二段;
    DataInfo_Player招式 空中龙车_第三段;

    #endregion


    public PlayerState_化形_黄龙_重攻击()
    {
        识破 = MyDataManager.F_Get_Player_招式系数(200305);
        重击单手突刺 = MyDataManager.F_Get_Player_招式系数(200304);

        空中龙车_第一段 = MyDataManager.F_Get_Player_招式系数(200306);
        空中龙车_第二段 = MyDataManager.F_Get_Player_招式系数(200307);
        空中龙车_第三段 = MyDataManager.F_Get_Player_招式系数(200308);

    }

    #region 插刀磁暴_空中龙车
    bool _是第三段;
    bool _成功识破;
    /// <summary>
    /// 冲刺到目标位置后，判断是否要继续空中龙车
    /// </summary>
    bool _空中龙车连段可判定;
    /// <summary>
    /// 冲刺到目标位置后，如果判定可触发空中龙车，在判断时间内如果按下重击键，则继续触发
    /// </summary>
    bool _继续空中龙车;
    /// <summary>
    /// 空中龙车 攻击方向
    /// </summary>
    Vector2 _空中龙车_目标位置, _空中龙车_攻击方向, _空中龙车_当前位置;
    #endregion
    public override void OnEnter()
    {
        // The state starts with no hit callbacks registered.
        _Data._Mono组件_化形._C_攻击判断.F_清空回调();
        _Data._释放蓄力状态 = true;
        _成功识破 = false;

        Debug.LogError("黄龙_重攻击>>" + _Data._重击选项);
        if (_Data._重击选项 == Enum_化形_重攻击.单手突刺)
        {
            _Data.F_设置攻击(重击单手突刺);
            _Data._Mono组件_化形.StartCoroutine(Cor_普通());
        }
        else if (_Data._重击选项 == Enum_化形_重攻击.识破)
        {
            _Data.F_设置攻击(识破);
            _Data._Mono组件_化形.StartCoroutine(Cor_识破());
        }
        else if (_Data._重击选项 == Enum_化形_重攻击.空中龙车)
        {
            _空中龙车连段可判定 = false;
            _继续空中龙车 = false;
            _是第三段 = false;
            _Data.F_设置攻击(空中龙车_第一段);
            _Data._Mono组件_化形.StartCoroutine(Cor_插刀磁暴_空中龙车_四连_1_起手());
        }
        else
        {
            _Data.F_设置攻击(重击单手突刺);
            _Data._Mono组件_化形.StartCoroutine(Cor_普通());
        }

    }
    public override void OnExit()
    {
        // The layer is restored here because a dash coroutine cut off early would otherwise leave
        // the object on layer 14.
        _Data._MonoPlayer.gameObject.layer = (int)GameData.LayerName.玩家;
        _Data._重击选项 = Enum_化形_重攻击.普通;
        _Data._释放蓄力状态 = false;
        _Data._Mono组件_化形.StopAllCoroutines();
        _Data._Rb2D.drag = 5;
        _Data._Mono组件_化形._C_攻击判断._是蓄力攻击 = false;
        _Data._不可受击状态 = false;
    }


    public override void BeAttack(AttackInfo attackInfo)
    {
        // _重击选项 stays 识破 for the whole state. The first stagger hit plays the effect and adds 识破's
        // 棍势值, and later stagger hits are absorbed without bonus. Hits without stagger reach the
        // base handling.
        if (attackInfo.atk_有僵直 && _Data._重击选项 == Enum_化形_重攻击.识破)
        {
            if (!_成功识破)
            {
                _Data._Mono组件Player._PS_黄龙_识破特效.Play();
                _Data._Curr蓄力 += 识破._棍势值;
                _成功识破 = true;
            }
        }
        else
            base.BeAttack(attackInfo);
    }
    public override void F_重攻击Down()
    {
        // A press counts only while the window is open. 起手 and 空中冲刺 open it, and F_空中龙车_继续是否升空
        // closes it.
        if (_空中龙车连段可判定)
        {
            _继续空中龙车 = true;
        }
    }
    IEnumerator Cor_普通()
    {
        Debug.LogError("Cor_普通>>Player_地面龙车>>1");
        _Data._Mono组件_化形._Ani.Play("Player_地面龙车", 0, 0);
        yield return new WaitForSeconds(0.75f);
        Debug.LogError("Cor_普通>>Player_地面龙车>>2");
        _Data.F_Move_不播放动画();
        // The player object sits on layer 14 only for the dash and is put back on 玩家 right after
        // it.
        _Data._MonoPlayer.gameObject.layer = 14;
        Vector2 currDir;
        if (_Data._Dir == Vector2.zero)
        {
            currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        }
        else
        {
            currDir = _Data._Dir;
        }
        _Data._Rb2D.drag = 0;
        // At 60 units/s with drag 0 for 0.16666 s, the dash covers about 10 units.
        _Data._Rb2D.velocity = currDir * 60;
        yield return new WaitForSeconds(0.16666f);
        Debug.LogError("Cor_普通>>Player_地面龙车>>3");
        _Data._Rb2D.drag = 5;
        _Data._MonoPlayer.gameObject.layer = (int)GameData.LayerName.玩家;
        yield return new WaitForSeconds(0.25f);
        Debug.LogError("Cor_普通>>Player_地面龙车>>4");
        F_化形_ChangeState(TypeName_化形.正常移动);
    }
    IEnumerator Cor_识破()
    {
        _Data._Mono组件_化形._Ani.Play("Player_识破", 0, 0);
        Vector2 currDir;
        if (_Data._Dir == Vector2.zero)
        {
            currDir = new Vector2(_Data._朝向右边 ? 1 : -1, 0);
        }
        else
        {
            currDir = _Data._Dir;
        }
        yield return new WaitForSeconds(0.2f);
        // Drag stays as it was, so each of the two 12 units/s pushes fades. The lunge ends 0.75 s
        // after it starts.
        _Data._Rb2D.velocity = currDir * 12;

        yield return new WaitForSeconds(0.25f);

        _Data._Rb2D.velocity = currDir * 12;
        yield return new WaitForSeconds(0.3f);


        F_化形_ChangeState(TypeName_化形.正常移动);
    }


    #region 插刀磁暴_空中龙车_方法

    void F_更新攻击方向()
    {
        _空中龙车_当前位置 = _Data._MonoPlayer.transform.position;
        // The search box is 30 wide and 12 tall, centred on the player and limited to the Enemy
        // layer.
        var colliders = Physics2D.OverlapBoxAll(_空中龙车_当前位置, new Vector2(30, 12), 0, LayerMask.GetMask("Enemy"));
        if (colliders.Length > 0)
        {
            var nearestCollider = colliders[0];
            float nearestDistance = Vector2.Distance(_空中龙车_当前位置, nearestCollider.transform.position);
            // The nearest enemy is chosen by distance between transform positions, and on a tie
            // the earlier collider is kept.
            for (int i = 1; i < colliders.Length; i++)
            {
                float distance = Vector2.Distance(_空中龙车_当前位置, colliders[i].transform.position);
                if (distance < nearestDistance)
                {
                    nearestDistance = distance;
                    nearestCollider = colliders[i];
                }
            }
            _空中龙车_目标位置 = nearestCollider.transform.position;
        }
        else
        {
            // With no enemy in range, the previously stored target is kept and the direction is
            // recomputed toward it.
            Debug.LogWarning("范围内无目标");
        }

        _空中龙车_攻击方向 = (_空中龙车_目标位置 - _空中龙车_当前位置).normalized;
        // The facing is forced from the x sign of the attack direction.
        _Data._MonoPlayer.F_玩家转向_强制(_空中龙车_攻击方向.x);
    }
    void F_空中龙车_继续是否升空()
    {
        // 四连的第二段落地判断
        _空中龙车连段可判定 = false;
        Debug.LogError("F_空中龙车_继续是否升空>>" + _继续空中龙车);
        // Example: entering with 2.3 charge leaves 1.3 after 起手, so a press continues into the
        // second segment. 空中冲刺 then drops it to 0.3, so the third segment is refused unless
        // something else adds charge.
        if (_Data._Curr蓄力 > 0.95f && _继续空中龙车)
        {

            _继续空中龙车 = false;
            // The first continuation uses the second-segment data and marks _是第三段. Every later
            // continuation in this entry uses the third-segment data.
            if (_是第三段)
            {
                _Data.F_设置攻击(空中龙车_第三段);
            }
            else
            {
                _是第三段 = true;
                _Data.F_设置攻击(空中龙车_第二段);
            }
            _Data._Mono组件_化形.StartCoroutine(Cor_插刀磁暴_空中龙车_四连_2_冲刺后升空(剩余空中冲刺时间));
        }
        else
        {

            _Data._Mono组件_化形.StartCoroutine(Cor_插刀磁暴_空中龙车_四连_2_冲刺后落地());
        }
    }
    /// <summary>
    /// One sixth of the dash's travel time. The dash itself waits 3× this and 升空 waits 2×, so
    /// together they cover 5/6 of the computed travel.
    /// </summary>
    float 剩余空中冲刺时间;
    IEnumerator Cor_插刀磁暴_空中龙车_四连_1_起手()
    {
        _Data._Mono组件_化形._Ani.Play("攻击_插刀磁暴_空中龙车_四连_1_起手", 0, 0);
        _Data._Rb2D.velocity = Vector2.zero;
        // The target is seeded 1 unit ahead, so with no enemy in range the first aim points along
        // the facing.
        _空中龙车_目标位置 = _Data._MonoPlayer.transform.position;
        _空中龙车_目标位置.x += _Data._朝向右边 ? 1 : -1;
        F_更新攻击方向();

        yield return new WaitForSeconds(1.2f);
        _空中龙车连段可判定 = true;
        // The press window opens and 1 charge is spent before the dash.
        _Data._Curr蓄力 -= 1;
        _Data._MonoPlayer.gameObject.layer = 14;
        yield return new WaitForSeconds(0.3f);

        F_更新攻击方向();
        _Data._Rb2D.drag = 0;
        // The dash aims 4.5 units past the target. Example: an enemy 9 units away gives 13.5
        // units; at 45 units/s that takes 0.3 s, so the field becomes 0.05 and the decision comes
        // at 0.15 s.
        float distance01 = Vector2.Distance(_Data._MonoPlayer.transform.position, _空中龙车_目标位置 + _空中龙车_攻击方向 * 4.5f);

        float speed01 = 45f;
        _Data._Rb2D.velocity = _空中龙车_攻击方向 * speed01;
        float t01 = distance01 / speed01;

        剩余空中冲刺时间 = t01 / 6;
        yield return new WaitForSeconds(剩余空中冲刺时间 * 3f);
        F_空中龙车_继续是否升空();

    }
    /// <summary>
    /// 插刀磁暴
    /// </summary>
    /// <returns></returns>
    IEnumerator Cor_插刀磁暴_空中龙车_四连_2_冲刺后落地()
    {
        // The landing branch is used when charge is 0.95 or lower or heavy was not pressed. It
        // restores drag, turns invulnerable 0.33 s in, and returns to movement 0.33 s later;
        // OnExit clears the invulnerability.
        _Data._Rb2D.drag = 5f;
        _继续空中龙车 = false;

        _Data._Mono组件_化形._Ani.Play("攻击_插刀磁暴_空中龙车_四连_2_冲刺后落地", 0, 0);




        yield return new WaitForSeconds(0.33f);

        _Data._不可受击状态 = true;
        F_更新攻击方向();
        _Data._MonoPlayer.gameObject.layer = (int)GameData.LayerName.玩家;
        yield return new WaitForSeconds(0.33f);

        F_化形_ChangeState(TypeName_化形.正常移动);


    }

    IEnumerator Cor_插刀磁暴_空中龙车_四连_2_冲刺后升空(float 冲刺剩余时间)
    {
        // Drag 3 slows the dash that is still moving for the remaining 2/6 of its travel time
        // before the rise.
        _Data._Rb2D.drag = 3f;


        _Data._Mono组件_化形._Ani.Play("攻击_插刀磁暴_空中龙车_四连_2_冲刺后升空", 0, 0);

        yield return new WaitForSeconds(冲刺剩余时间 * 2f);
        // 四连实际第三段
        _Data._不可受击状态 = true;
        F_更新攻击方向();

        yield return new WaitForSeconds(0.5f);
        F_更新攻击方向();

        yield return new WaitForSeconds(0.25f);


        _Data._Mono组件_化形.StartCoroutine(Cor_插刀磁暴_空中龙车_四连_3_空中冲刺());
    }
    IEnumerator Cor_插刀磁暴_空中龙车_四连_3_空中冲刺()
    {
        _Data._Mono组件_化形._Ani.Play("攻击_插刀磁暴_空中龙车_四连_3_空中冲刺", 0, 0);
        // The body hangs still for 0.4 s before 1 more charge is spent and the window reopens.
        _Data._Rb2D.velocity = Vector2.zero;
        F_更新攻击方向();
        yield return new WaitForSeconds(0.4f);
        _Data._Curr蓄力 -= 1;

        // 四连的第二段落地判断
        _空中龙车连段可判定 = true;
        _Data._不可受击状态 = false;
        _Data._Rb2D.drag = 0f;
        yield return new WaitForSeconds(0.1f);
        F_更新攻击方向();
        // This dash overshoots by 3.5 units instead of 4.5 and follows the same half-time
        // decision, so the chain can repeat while charge and presses allow.
        float distance01 = Vector2.Distance(_Data._MonoPlayer.transform.position, _空中龙车_目标位置 + _空中龙车_攻击方向 * 3.5f);

        float speed01 = 45f;
        _Data._Rb2D.drag = 0;
        _Data._Rb2D.velocity = _空中龙车_攻击方向 * speed01;
        float t01 = distance01 / speed01;

        剩余空中冲刺时间 = t01 / 6;
        yield return new WaitForSeconds(剩余空中冲刺时间 * 3f);
        F_空中龙车_继续是否升空();



    }


    #endregion


}
