/*
 * Assembles the four-guardian boss in code. A controller body comes from Prefab_Boss with its own
 * box switched off, and four guardian children are built by F_天王 at fixed x offsets. Each guardian
 * then gets its summon: sword, umbrella, dragon, or a pipa with a projectile prefab. Every part is
 * written into a controller or guardian field, since the scripts reach it through those fields.
 */
using UnityEngine;

/// <summary>
/// Builds the prefab of the four guardians: the controller with the sword, umbrella, dragon and pipa guardians and their summons.
/// </summary>
public static class Prefab_四大天王
{
    public static EnemyAI_四_总控制器 F_创建()
    {
        var ai = Prefab_Boss.F_创建身体<EnemyAI_四_总控制器>("四大天王", Enum_Enemy.四大天王);
        GameObject go = ai.gameObject;
        // Relies on F_创建身体 having added a BoxCollider2D, or GetComponent gives null and this line
        // throws. With it off, the four guardian boxes from F_天王 are the boss's colliders.
        go.GetComponent<BoxCollider2D>().enabled = false;
        ai._C_AI_范围检测 = go.AddComponent<C_AI_范围检测>();

        // Guardians stand at x -9, -5, 5 and 9 from the controller, two on each side with a
        // 10-unit gap between the inner pair.
        ai._Enemy_四_剑 = F_天王<Enemy_四_剑>(go, "增长天王", -9f);
        var 剑 = Prefab工具.F_子组件<Enemy_四_剑_召唤剑>(ai._Enemy_四_剑.gameObject, "召唤剑");
        剑._Ani = 剑.gameObject.AddComponent<Animator>();
        剑._C_攻击判断 = Prefab_Boss.F_攻击判断(剑.gameObject, "召唤剑_攻击判断", Vector3.zero, new Vector2(2f, 3f));
        ai._Enemy_四_剑._Enemy_四_剑_召唤剑 = 剑;

        ai._Enemy_四_伞 = F_天王<Enemy_四_伞>(go, "多闻天王", -5f);
        var 伞 = Prefab工具.F_子组件<Enemy_四_伞_召唤伞>(ai._Enemy_四_伞.gameObject, "召唤伞");
        伞._Ani = 伞.gameObject.AddComponent<Animator>();
        伞._Tsf_落雷范围 = Prefab工具.F_子物体(伞.gameObject, "落雷范围").transform;
        伞._Tsf_落雷范围.localScale = new Vector3(6f, 3f, 1f);
        // A root of its own under the hidden holder, not a child of the umbrella, so it is cloned
        // separately and never runs by itself.
        伞._C_小落雷_Prefab = Prefab_Boss.F_攻击判断(Prefab工具.F_创建预制体("小落雷"), "小落雷_攻击判断", Vector3.zero, new Vector2(1f, 1f));
        ai._Enemy_四_伞._Enemy_四_伞_召唤伞 = 伞;

        ai._Enemy_四_龙 = F_天王<Enemy_四_龙>(go, "广目天王", 5f);
        // Local x -33 from the guardian at x 5 puts this point at x -28 from the controller.
        ai._Enemy_四_龙._Tsf_召唤龙位置 = Prefab工具.F_子物体(ai._Enemy_四_龙.gameObject, "召唤龙位置", new Vector3(-33f, 1f)).transform;
        ai._Enemy_四_龙._Tsf_召唤龙位置.localScale = new Vector3(1f, 8f, 1f);
        var 龙 = Prefab工具.F_子组件<Enemy_四_龙_召唤龙>(ai._Enemy_四_龙.gameObject, "召唤龙");
        龙._Rb2D = 龙.gameObject.AddComponent<Rigidbody2D>();
        龙._Rb2D.gravityScale = 0f;
        龙._Rb2D.bodyType = RigidbodyType2D.Kinematic;
        龙._C_攻击判断 = Prefab_Boss.F_攻击判断(龙.gameObject, "召唤龙_攻击判断", Vector3.zero, new Vector2(4f, 2f));
        ai._Enemy_四_龙._Enemy_四_龙_召唤龙 = 龙;

        ai._Enemy_四_琵琶 = F_天王<Enemy_四_琵琶>(go, "持国天王", 9f);
        ai._Enemy_四_琵琶._Tsf_琵琶 = Prefab工具.F_子物体(ai._Enemy_四_琵琶.gameObject, "琵琶", new Vector3(0f, 1f)).transform;
        var 弓箭 = Prefab工具.F_弹道<C_弹道_弓箭>("琵琶音波", new Vector2(1f, 2f));
        弓箭._Tsf_Model = Prefab工具.F_子物体(弓箭.gameObject, "Model").transform;
        ai._Enemy_四_琵琶._C_弹道_弓箭 = 弓箭;
        return ai;
    }

    /// <summary>A guardian body beside the controller, hit through its own collider.</summary>
    static T F_天王<T>(GameObject parent, string 名字, float x) where T : Enemy_四_Base
    {
        GameObject go = Prefab工具.F_子物体(parent, 名字, new Vector3(x, 0f));
        go.layer = (int)GameData.LayerName.Enemy;
        var co = go.AddComponent<BoxCollider2D>();
        // A 2 by 2 box raised by 1 spans local y 0 to 2, from the guardian's origin upward.
        co.offset = new Vector2(0f, 1f);
        co.size = new Vector2(2f, 2f);
        T 天王 = go.AddComponent<T>();
        天王._Ani = go.AddComponent<Animator>();
        天王._Co_受击碰撞器 = co;
        // The sprite sits on a child, so moving this transform to shake leaves the collider on the
        // parent in place.
        天王._Tsf_震动 = Prefab工具.F_子组件<SpriteRenderer>(go, 名字 + "_Model").transform;
        return 天王;
    }
}
