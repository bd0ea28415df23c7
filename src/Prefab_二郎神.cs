/*
 * Builds 二郎神 on the shared boss body from Prefab_Boss, with six moves in its first list. It then
 * adds a second move list, its own shield boss bar, a hound prefab, an arrow projectile, anchor
 * points for the bow, axe and wheel, and a sword-rain child holding a pool of inactive swords. It
 * also adds a space-slash hitbox and a flying-wheel prefab. Every hitbox is built on the enemy
 * side through Prefab_Boss.F_攻击判断.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the prefab of 二郎神: shield bar, hounds, arrows, sword rain, space slash, axe and flying wheel.
/// </summary>
public static class Prefab_二郎神
{
    public static EnemyAI_二郎神 F_创建()
    {
        var ai = Prefab_Boss.F_创建身体<EnemyAI_二郎神>("二郎神", Enum_Enemy.二郎神,
            "攻击_三连挥刃", "攻击_一条狗", "攻击_两条狗", "攻击_弓箭", "攻击_飞剑雨", "攻击_飞轮");
        GameObject go = ai.gameObject;
        // F_创建身体 set both IDs to 二郎神. Only the second is changed, to 二郎神_护盾.
        go.GetComponent<EnemyMono组件>()._EnemyID2 = Enum_Enemy.二郎神_护盾;
        // The first list is a copy of the move controller's list, so changing one does not change
        // the other.
        ai._List_招式名字_1 = new List<string>(go.GetComponent<Enemy出招控制器>()._List_招式名字);
        ai._List_招式名字_2 = new List<string> { "攻击_一堆狗_V阵", "攻击_一堆狗_1字长蛇阵", "攻击_空间斩", "攻击_飞天巨斧", "攻击_飞轮", "攻击_飞剑雨" };
        // The bar is built through Prefab_UI_InGame, so it carries the 盾 image.
        ai._ItemUI_BossHP_二郎神 = Prefab_UI_InGame.F_创建_ItemUI_BossHP<ItemUI_BossHP_二郎神>();

        var 狗 = Prefab工具.F_创建预制体("二郎神_的狗").AddComponent<Enemy_二郎神_的狗>();
        狗._C_攻击判断 = Prefab_Boss.F_攻击判断(狗.gameObject, "狗_攻击判断", Vector3.zero, new Vector2(2f, 1f));
        ai._Enemy_二郎神_的狗 = 狗;

        ai._弓箭Prefab = Prefab工具.F_弹道<C_弹道_弓箭>("二郎神_弓箭", new Vector2(1f, 0.4f));
        ai._弓箭Prefab._Tsf_Model = Prefab工具.F_子组件<SpriteRenderer>(ai._弓箭Prefab.gameObject, "Model").transform;

        // Anchor positions are local to the root: the bow at (1.5, 0.25), the axe at (3, 0), the
        // wheel at (1, 1.5).
        ai._Tsf_弓箭 = Prefab工具.F_子物体(go, "弓箭位置", new Vector3(1.5f, 0.25f)).transform;
        ai._Tsf_巨斧 = Prefab工具.F_子物体(go, "巨斧位置", new Vector3(3f, 0f)).transform;
        ai._Tsf_飞轮 = Prefab工具.F_子物体(go, "飞轮位置", new Vector3(1f, 1.5f)).transform;
        ai._GO_Enemy_步云鹿_重踏特效 = Prefab工具.F_特效("步云鹿_重踏特效");
        ai._巨斧特效Prefab = Prefab工具.F_特效("巨斧特效");

        var 飞箭雨 = Prefab工具.F_子组件<Enemy_二郎神_飞箭雨>(go, "二郎神_飞箭雨");
        飞箭雨._Tsf_List_飞剑 = Prefab工具.F_子物体(飞箭雨.gameObject, "飞剑").transform;
        飞箭雨._Tsf_飞剑释放范围 = Prefab工具.F_子物体(飞箭雨.gameObject, "飞剑释放范围").transform;
        // The release area is scaled to 20 by 8.
        飞箭雨._Tsf_飞剑释放范围.localScale = new Vector3(20f, 8f, 1f);
        飞箭雨._List_飞剑 = new List<Enemy_二郎神_飞剑雨飞剑>();
        // The pool size comes from _飞剑数量 on the newly added component. Each sword, named 飞剑0, 飞剑1
        // and so on, gets a 0.5 by 1.5 hitbox and starts inactive.
        for (int i = 0; i < 飞箭雨._飞剑数量; i++)
        {
            var 飞剑 = Prefab工具.F_子组件<Enemy_二郎神_飞剑雨飞剑>(飞箭雨._Tsf_List_飞剑.gameObject, "飞剑" + i);
            飞剑._C_攻击判断 = Prefab_Boss.F_攻击判断(飞剑.gameObject, "飞剑_攻击判断", Vector3.zero, new Vector2(0.5f, 1.5f));
            飞剑.gameObject.SetActive(false);
            飞箭雨._List_飞剑.Add(飞剑);
        }
        ai._Enemy_二郎神_飞箭雨 = 飞箭雨;
        // The space slash is a bare 16 by 3 hitbox placed at the root's origin.
        ai._Enemy_二郎神_空间斩 = Prefab_Boss.F_攻击判断(go, "二郎神_空间斩", Vector3.zero, new Vector2(16f, 3f));

        // The wheel is a separate prefab carrying Enemy_火焰山土地_散射墨弹 and a 1.5 by 1.5 hitbox.
        var 飞轮 = Prefab工具.F_创建预制体("二郎神_飞轮").AddComponent<Enemy_火焰山土地_散射墨弹>();
        飞轮._C_攻击判断 = Prefab_Boss.F_攻击判断(飞轮.gameObject, "飞轮_攻击判断", Vector3.zero, new Vector2(1.5f, 1.5f));
        ai._飞轮_Prefab = 飞轮;
        return ai;
    }
}
