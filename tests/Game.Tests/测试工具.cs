using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shared test helpers: boot a level as the host does, run frames, feed keys and clip events.
/// </summary>
public static class 测试工具
{
    public static void F_启动(string 关卡名)
    {
        Assert.True(关卡.F_启动(关卡名));
    }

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

    public static void F_事件(string 物体, string 方法)
    {
        GameObject.Find(物体).SendMessage(方法);
    }
}
