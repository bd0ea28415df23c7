using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shared test helpers: boot a level as the host does, run frames, feed keys and clip events.
/// </summary>
public static class 测试工具
{
    /// <summary>Random starts from the seed a fresh host process has, whatever ran before.</summary>
    public static void F_启动(string 关卡名)
    {
        Random.InitState(0);
        Assert.True(关卡.F_启动(关卡名));
    }

    /// <summary>Boots the level as the host does, runs its first frame and hands the player.</summary>
    public static PlayerController F_玩家(string 关卡名 = "不能")
    {
        F_启动(关卡名);
        EngineHost.Step();
        return GameManager.Instance._PC;
    }

    /// <summary>A hit from just left of the player, knockback 10, staggering unless told otherwise.</summary>
    public static AttackInfo F_攻击(float 伤害, bool 有僵直 = true, float 僵直 = 0, bool 蓄力 = false, bool 远程 = false) => new AttackInfo
    {
        atk_生命 = 伤害, atk_有僵直 = 有僵直, atk_僵直 = 僵直, atk_是蓄力攻击 = 蓄力, atk_Is远程 = 远程, atk_击退力度 = 10,
        atk_Pos = (Vector2)GameManager.Instance._PC.transform.position + new Vector2(-1, 0),
    };

    public static void F_运行(float 秒)
    {
        EngineHost.Run(秒);
    }

    public static void F_按下(KeyCode 键)
    {
        EngineHost.SetKey(键, true);
    }

    public static void F_抬起(KeyCode 键)
    {
        EngineHost.SetKey(键, false);
    }

    public static void F_按键(KeyCode 键)
    {
        EngineHost.SetKey(键, true);
        EngineHost.Step();
        EngineHost.SetKey(键, false);
    }

    public static void F_轴(float h, float v)
    {
        EngineHost.SetAxis("Horizontal", h);
        EngineHost.SetAxis("Vertical", v);
    }

    /// <summary>Runs frames until the condition holds, at most that long.</summary>
    public static void F_等到(System.Func<bool> 条件, float 最长秒数)
    {
        for (float t = 0; t < 最长秒数 && !条件(); t += EngineHost.dt) EngineHost.Step();
        Assert.True(条件());
    }

    /// <summary>Closes the dialogue on screen with J, as the player does.</summary>
    public static void F_跳过对话()
    {
        UIBase 对话 = UIManager.Instance._Data._UI_InGame._UI_InGame_对话;
        for (int i = 0; i < 30 && 对话._可见性; i++, EngineHost.Step()) F_按键(KeyCode.J);
        Assert.False(对话._可见性);
    }

    /// <summary>A clip event, as the host's `event` sends it to the object.</summary>
    public static void F_事件(Component 物体, string 方法)
    {
        物体.SendMessage(方法);
    }
}
