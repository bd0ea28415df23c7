using System;
using UnityEngine;

/// <summary>
/// Builds a level as a scene would hold it: floor, walls, the player's spawn point, the level's own pieces, then the Launcher.
/// </summary>
public static partial class 关卡
{
    public static readonly string[] _关卡名 = { "不能", "二郎神", "火焰山", "四大天王", "黑熊精", "马楼跳跳跳", "划龙舟" };

    public static bool F_启动(string 名字)
    {
        if (Array.IndexOf(_关卡名, 名字) < 0) return false;
        EngineHost.Boot();
        // The boss arenas reach down to y -8 (二郎神's axe leap lands there); the minigames keep their floor at 0.
        float 底边 = 名字 is "马楼跳跳跳" or "划龙舟" ? 0 : -10;
        Prefab工具.F_墙体("地面", new Vector3(0, 底边 - 1), new Vector2(120, 2));
        Prefab工具.F_墙体("左墙", new Vector3(-61, 10), new Vector2(2, 64));
        Prefab工具.F_墙体("右墙", new Vector3(61, 10), new Vector2(2, 64));
        new GameObject("玩家出生点").transform.position = new Vector3(0, 1);
        switch (名字)
        {
            case "不能": F_构建_不能(); break;
            case "二郎神": F_构建_二郎神(); break;
            case "火焰山": F_构建_火焰山(); break;
            case "四大天王": F_构建_四大天王(); break;
            case "黑熊精": F_构建_黑熊精(); break;
            case "马楼跳跳跳": F_构建_马楼跳跳跳(); break;
            case "划龙舟": F_构建_划龙舟(); break;
        }
        new GameObject("Launcher").AddComponent<Launcher>();
        return true;
    }

    static partial void F_构建_不能();
    static partial void F_构建_二郎神();
    static partial void F_构建_火焰山();
    static partial void F_构建_四大天王();
    static partial void F_构建_黑熊精();
    static partial void F_构建_马楼跳跳跳();
    static partial void F_构建_划龙舟();
}
