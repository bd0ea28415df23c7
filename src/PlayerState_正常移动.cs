/*
 * Serves as the idle and running state that the timed actions here fall back to. Entering resets
 * the shared player setup that other states change: layers, drag, gravity, sprite alpha, collider
 * shape, the charge flag and the AK float, and it hides two form objects. Its handlers route input
 * to the other states, gating skills on readiness flags and consumables, and the immobilize
 * handler gathers targets before switching.
 */
using System.Collections.Generic;
using UnityEngine;
using BELTELIO;

public class PlayerState_正常移动 : Player_StateBase
{
    public override void OnEnter()
    {

        //切手技与反击技 启用时 关闭攻击判断 以免在 掷牢瞬 拖刀斩 误伤敌人
        _Mono组件._GO_CO_攻击判断触发器.layer = 7;

        _Ani.SetFloat(AniID._Player_AK, 0f);
        _Timer = 0.3f;
        _Mono._m开启反弹弹道 = false;
        _Ani.speed = 1f;
        _Rb2D.drag = 5f;
        _Rb2D.gravityScale = 0f;
        // Alpha is restored here because the tank and death states set it to zero.
        _Mono.gameObject.layer = (int)GameData.LayerName.玩家;
        _Mono组件._SR_Model.SetAlpha(1f); _Mono组件._SR_影子.SetAlpha(1f);
        _Data._Mono组件._Co_自身碰撞器.enabled = true;
        _Mono组件._Co_自身碰撞器.direction = CapsuleDirection2D.Horizontal;
        _Mono组件._Co_自身碰撞器.offset = _Mono组件._碰撞器_默认偏移;
        _Mono组件._Co_自身碰撞器.size = _Mono组件._碰撞器_默认大小;

        _Mono组件._C_攻击判断._是蓄力攻击 = false;
        _Mono组件._GO_凤翅将军.gameObject.SetActive(false);
        _Mono组件._GO_老猴子换船.gameObject.SetActive(false);
    }
    public override void OnExit()
    {

    }

    public override void OnUpdate()
    {
        // Base speed is 10, or 30 with the tenfold-speed flag, scaled by 1 plus the extra; e.g. an
        // extra of 0.2 gives 12.
        if (F_PlayerMove(((GameManager._10倍移速 ? 30 : 10)) * (1f + _Data.F_牢马额外移动速度()), true))
        {
            _Ani.Play(AniID._Player_跑步);
        }
        else
        {
            _Ani.Play(AniID._Player_站立);
        }
    }

    public override void F_喝酒()
    {
        // Drinking needs at least one gourd charge; with none the input is ignored.
        if (_Data._Curr酒 > 0)
        {
            ChangeState(Player_StateName_Type.喝酒);
        }
    }

    public override void F_棍花Down()
    {
        ChangeState(Player_StateName_Type.棍花);
    }

    public override void F_棍花Up()
    {
    }
    public override void F_跳跃Down()
    {
        ChangeState(Player_StateName_Type.跳跃);
    }

    public override void F_轻攻击Down()
    {
        // The combo marker wraps from 轻棍4 back to 轻棍1; any other value, such as 轻棍3 left by a
        // perfect dodge, is entered directly.
        if (_Data._State_攻击连段_判定 == Player_StateName_Type.轻棍4)
        {
            _Data._State_攻击连段_判定 = Player_StateName_Type.轻棍1;//攻击重置

        }

        ChangeToState(_Data._State_攻击连段_判定);

    }

    public override void F_拿起爆竹()
    {
        ChangeToState(Player_StateName_Type.爆竹);
    }

    public override void F_重攻击Down()
    {
        // A follow-up 破棍式 needs both a bean and the link flag and spends one bean; otherwise heavy
        // attack starts charging.
        if (_Data._Curr豆子 >= 1 && _Data._重攻击衔接切手技)
        {
            ChangeToState(Player_StateName_Type.破棍式);
            _Data._Curr豆子--;
        }
        else
        {
            ChangeState(Player_StateName_Type.蓄力);
        }
    }

    public override void F_重攻击Up()
    {

    }
    public override void F_翻滚()
    {
        ChangeState(Player_StateName_Type.翻滚);
    }

    public override void F_定身术()
    {

        if (_Data._IsOk_定身术)
        {

            //检测 周围有没有敌人 进入定身术状态

            //是 可定身 目标
            var colliders = Physics2D.OverlapBoxAll(_Mono.transform.position, new Vector2(30f, 12f), 0f, LayerMask.GetMask("Enemy", "可被定身", "飞行层", "冲刺层"));

            // With nothing in range the state stays and only a warning is logged.
            if (colliders.Length > 0)
            {
                // The list gathers every hit collider that carries I定身术, for the multi-target
                // cast.
                _Data._List_定身目标 = new List<I定身术>();

                foreach (var item in colliders)
                {

                    if (item.TryGetComponent<I定身术>(out I定身术 目标))
                    {
                        _Data._List_定身目标.Add(目标);
                        Debug.Log($"F_定身术>>{item.name}>>|>{目标}<|");
                    }
                }


                // A linear scan picks the collider nearest the player as the single target; on a
                // tie the earlier one is kept.
                var init = _Mono.transform.position;
                var first = colliders[0];
                var init_dis = Vector2.Distance(init, first.transform.position);

                for (int i = 1; i < colliders.Length; i++)
                {
                    var item = colliders[i];
                    var _dis = Vector2.Distance(init, item.transform.position);
                    if (_dis < init_dis)
                    {
                        init_dis = _dis;
                        first = item;
                    }
                }

                // Looking up the interface from the parent lets the nearest hit be a child
                // collider of the target.
                _Data._定身目标 = first.GetComponentInParent<I定身术>();
                Debug.Log($"F_定身术>>{first.name}>>|>{_Data._定身目标}<|");
                ChangeState(Player_StateName_Type.定身术);
            }
            else
            {
                Debug.LogWarning("范围内无目标");
            }

        }
        else
        {
            Debug.LogWarning("定身术在冷却 或 未解锁");
        }
    }

    public override void F_出租云()
    {
        Debug.Log("尝试释放>>>>>出租云");
        if (_Data._IsOk_出租云)
        {
            ChangeToState(Player_StateName_Type.出租云);
        }
        else
        {
            Debug.LogWarning("出租云 在冷却 或 未解锁");
        }
    }

    public override void F_隐身()
    {
        Debug.Log("尝试释放>>>>>隐身");
        if (_Data._IsOk_聚形散气)
        {
            ChangeState(Player_StateName_Type.聚形散气);

        }
        else
        {
            Debug.LogWarning("聚形散气 在冷却 或 未解锁");
        }
    }

    public override void F_猴子猴孙()
    {
        Debug.Log("尝试释放>>>>>猴子猴孙");
        if (_Data._IsOk_身外身法)
        {
            ChangeState(Player_StateName_Type.猴子猴孙);
        }
        else
        {
            Debug.LogWarning("身外身法 在冷却 或 未解锁");
        }
    }
    public override void F_化形()
    {
        Debug.Log("尝试释放>>>>>广智救我");
        if (_Data._IsOk_化形_判断法力)
        {
            ChangeState(Player_StateName_Type.化形);
        }
        else
        {
            Debug.LogWarning("化形 在冷却 或 未解锁");
        }
    }

    public override void F_精魄()
    {
        Debug.Log("尝试释放>>>>>精魄");
        if (_Data._IsOk_精魄)
        {
            ChangeState(Player_StateName_Type.精魄);
            BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_玩家_精魄();
        }
        else
        {
            Debug.LogWarning("精魄 在冷却 或 未解锁");
        }
    }
    public override void F_装备AK()
    {
        Debug.Log("尝试释放>>>>>出租云");
        if (_Data._IsOk_AK)
        {
            // AK takes priority over the tank when both are unlocked; with neither, the button
            // does nothing.
            if (BELTELIO_MonoSingleton<MyDataManager>.Instance._Data_SL._解锁_AK)
            {
                ChangeToState(Player_StateName_Type.AK);
            }
            else if (BELTELIO_MonoSingleton<MyDataManager>.Instance._Data_SL._解锁_坦克)
            {
                ChangeToState(Player_StateName_Type.坦克);
            }
        }
        else
        {
            Debug.LogWarning("AK 在冷却 或 未解锁");
        }
    }

}
