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

    static partial void F_构建_黑熊精()
    {
        Prefab_Boss.F_生成器(Prefab_黑熊精.F_创建(), Enum_Enemy.黑熊精, new Vector3(12, 0));
    }
}
