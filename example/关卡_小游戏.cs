using UnityEngine;

/// <summary>
/// The minigame levels: the mount jump (ground with gaps over a death zone) and the boat race (obstacles and peaches).
/// </summary>
public static partial class 关卡
{
    /// <summary>The mount runs right: the floor ends at x 60 (its wall taken away), a gap to 72, ground to 132, then the open end; the death zone lies under all of it.</summary>
    static partial void F_构建_马楼跳跳跳()
    {
        Object.Destroy(GameObject.Find("右墙"));
        Prefab工具.F_墙体("地面2", new Vector3(102, -1), new Vector2(60, 2));
        GameObject 死亡区域 = new GameObject("死亡区域");
        死亡区域.transform.position = new Vector3(60, -8);
        var box = 死亡区域.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(400, 4);
        死亡区域.AddComponent<PlayerState_马楼跳跳跳_死亡区域>();
    }

    /// <summary>Peaches at x 5 and 15, obstacles at x 10 and 20, on the player's line.</summary>
    static partial void F_构建_划龙舟()
    {
        var 龙舟 = new GameObject("划龙舟").AddComponent<C_马楼划龙舟>();
        float[] 位置 = { 5, 10, 15, 20 };
        for (int i = 0; i < 位置.Length; i++)
        {
            bool 是桃子 = i % 2 == 0;
            GameObject go = new GameObject((是桃子 ? "桃子" : "障碍物") + (i / 2 + 1));
            go.transform.position = new Vector3(位置[i], 1);
            var box = go.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            box.size = new Vector2(1, 2);
            var 障碍物 = go.AddComponent<PlayerState_马楼划龙舟_老猴子换船_障碍物>();
            障碍物._是桃子 = 是桃子;
            龙舟._List_障碍物.Add(障碍物);
        }
    }
}
