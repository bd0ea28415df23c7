using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the parts every boss prefab shares: body, model, hitbox and the move controller.
/// </summary>
public static class Prefab_Boss
{
    /// <summary>A boss prefab root carrying T, with its component hub filled.</summary>
    public static T F_创建身体<T>(string 名字, Enum_Enemy id, params string[] 招式) where T : EnemyAI_Boss
    {
        GameObject root = Prefab工具.F_创建预制体(名字);
        root.layer = (int)GameData.LayerName.Enemy;
        var rb = root.AddComponent<Rigidbody2D>();
        rb.gravityScale = 0f;
        rb.drag = 5f;
        var mono = root.AddComponent<EnemyMono组件>();
        mono._EnemyID = id;
        mono._EnemyID2 = id;
        mono._Rb2D = rb;
        var co = root.AddComponent<BoxCollider2D>();
        co.offset = new Vector2(0f, 1f);
        co.size = new Vector2(2f, 2f);
        mono._Co2D_自身碰撞器 = co;
        mono._Ani = root.AddComponent<Animator>();
        mono._SR_Model = Prefab工具.F_子组件<SpriteRenderer>(root, 名字 + "_Model");
        mono._C_攻击判断 = F_攻击判断(root, 名字 + "_攻击判断", new Vector3(2f, 1f), new Vector2(4f, 2f));
        mono._C_攻击判断.gameObject.SetActive(false);
        mono._Enemy出招控制器 = root.AddComponent<Enemy出招控制器>();
        mono._Enemy出招控制器._List_招式名字 = new List<string>(招式);
        mono._EnemyAni招式 = root.AddComponent<EnemyAni招式>();
        return root.AddComponent<T>();
    }

    /// <summary>A trigger hitbox of the enemy side.</summary>
    public static C_攻击判断 F_攻击判断(GameObject parent, string 名字, Vector3 pos, Vector2 size)
    {
        return Prefab工具.F_攻击判断(parent, 名字, pos, size, Enum_阵营ID.敌人);
    }

    /// <summary>A spawner at a position holding a boss prefab, with its arena walls.</summary>
    public static C_Boss生成器 F_生成器(EnemyAI_Boss boss, Enum_Enemy bossName, Vector3 pos)
    {
        var 生成器 = new GameObject(bossName + "_生成器").AddComponent<C_Boss生成器>();
        生成器.transform.position = pos;
        生成器._Boss_Prefab = boss;
        生成器._BossName = bossName;
        foreach (float x in new[] { -30f, 30f })
        {
            生成器._List_二进墙.Add(Prefab工具.F_墙体("二进墙", new Vector3(x, 0f), new Vector2(2f, 60f)));
        }
        return 生成器;
    }
}

/// <summary>
/// Builds the prefab of 不能: a plain boss of three moves; the clips brace it.
/// </summary>
public static class Prefab_不能
{
    public static EnemyAI_不能 F_创建()
    {
        return Prefab_Boss.F_创建身体<EnemyAI_不能>("不能", Enum_Enemy.不能, "攻击_横扫", "攻击_下劈", "攻击_三连击");
    }
}

/// <summary>
/// Builds the prefab of the black bear: two move lists, the giant slam and the black wind.
/// </summary>
public static class Prefab_黑熊精
{
    public static EnemyAI_黑熊精 F_创建()
    {
        var ai = Prefab_Boss.F_创建身体<EnemyAI_黑熊精>("黑熊精", Enum_Enemy.黑熊精);
        ai._List_招式名字_1 = new List<string> { "攻击_三连挥刃", "攻击_双手砸地" };
        ai._List_招式名字_2 = new List<string> { "攻击_三连挥刃_火", "攻击_双手砸地_巨大", "黑风冲刺" };
        ai._Tsf_双手砸地_巨大 = Prefab工具.F_子物体(ai.gameObject, "双手砸地_巨大", new Vector3(3f, 0f)).transform;
        ai._GO_砸地特效_巨大 = Prefab工具.F_特效("砸地特效_巨大");
        ai._PS_黑风 = Prefab工具.F_子组件<ParticleSystem>(ai.gameObject, "黑风");
        ai._PS_扩散 = Prefab工具.F_子组件<ParticleSystem>(ai.gameObject, "扩散");
        return ai;
    }
}
