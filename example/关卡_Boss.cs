using UnityEngine;

/// <summary>
/// The boss levels: each places its boss spawner holding the boss prefab.
/// </summary>
public static partial class 关卡
{
    static partial void F_构建_不能()
    {
        Prefab_Boss.F_生成器(Prefab_不能.F_创建(), Enum_Enemy.不能, new Vector3(12, 0));
    }

    static partial void F_构建_二郎神()
    {
        Prefab_Boss.F_生成器(Prefab_二郎神.F_创建(), Enum_Enemy.二郎神, new Vector3(12, 0));
    }

    /// <summary>The taunting volcano: its spawner holds the red-haired boss's spawner, which waits for it.</summary>
    static partial void F_构建_火焰山()
    {
        var 生成器 = Prefab_Boss.F_生成器(Prefab_火焰山.F_创建(), Enum_Enemy.邪恶红发人, new Vector3(12, 0));
        生成器._进入场景时生成 = false;
        GameObject 火山 = new GameObject("真火山");
        火山.SetActive(false);
        火山.layer = (int)GameData.LayerName.Enemy;
        火山.transform.position = new Vector3(12, 0);
        火山.AddComponent<BoxCollider2D>().size = new Vector2(4, 3);
        var 真火山 = 火山.AddComponent<Enemy_火山_真火山>();
        真火山._Ani = 火山.AddComponent<Animator>();
        真火山._Tsf_Model = Prefab工具.F_子物体(火山, "Model").transform;
        真火山._Tsf_Model人 = Prefab工具.F_子物体(火山, "Model人").transform;
        真火山._Text_对话文本 = Prefab工具.F_子组件<UnityEngine.UI.Text>(火山, "对话文本");
        真火山._List_挨打发言 = new System.Collections.Generic.List<string> { "不疼!", "再来!", "就这?" };
        var 火山生成器 = new GameObject("火山_生成器").AddComponent<Enemy_火山_生成器>();
        火山生成器._Boss生成器 = 生成器;
        火山生成器._Enemy_火山_真火山 = 真火山;
        火山生成器._BossName = Enum_Enemy.邪恶红发人;
        火山生成器._GO_烟雾爆炸特效 = Prefab工具.F_特效("烟雾爆炸特效");
    }

    static partial void F_构建_四大天王()
    {
        Prefab_Boss.F_生成器(Prefab_四大天王.F_创建(), Enum_Enemy.四大天王, new Vector3(0, 0));
    }

    static partial void F_构建_黑熊精()
    {
        Prefab_Boss.F_生成器(Prefab_黑熊精.F_创建(), Enum_Enemy.黑熊精, new Vector3(12, 0));
    }
}
