/*
 * Two tests. A timer fires once after its 0.5 s delay, while one whose owner is destroyed first
 * never fires despite a repeat count of 3. Each 四大天王 enemy's _MaxHP after F_Init is its table life
 * times 1.5 on playthrough 2.
 */
using BELTELIO;
using UnityEngine;
using Xunit;

/// <summary>
/// The BELTELIO framework and the game's data.
/// </summary>
public class 数据测试
{
    [Fact]
    public void 计时器_到时触发一次_拥有者销毁后不再触发()
    {
        EngineHost.Boot();
        int 次数 = 0, 已销毁次数 = 0;
        var 拥有者 = new GameObject("拥有者");
        var 销毁者 = new GameObject("销毁者");
        BELTELIO_TimerManager.Instance.AddTimer(拥有者, 0.5f, () => 次数++);
        BELTELIO_TimerManager.Instance.AddTimer(销毁者, 0.5f, () => 已销毁次数++, 0f, BELTELIO_UpdateTimeMode.默认, 3);
        EngineHost.Run(0.4f);
        Assert.Equal(0, 次数);
        // The destroy happens at 0.4 s, before the 0.5 s delay has run out.
        Object.Destroy(销毁者);
        EngineHost.Run(2f);
        Assert.Equal(1, 次数);
        Assert.Equal(0, 已销毁次数);
    }

    [Fact]
    public void 天王的血量来自数据表乘周目加成()
    {
        测试工具.F_启动("四大天王");
        测试工具.F_运行(0.5f);
        var 天王 = Object.FindObjectsOfType<Enemy_四_Base>();
        Assert.NotEmpty(天王);
        var 数据 = MyDataManager.Instance;
        // A second playthrough scales them by 1.5.
        数据._Data_SL._周目 = 2;
        var 控制器 = Object.FindObjectOfType<EnemyAI_四_总控制器>();
        foreach (var 一个 in 天王)
        {
            // 周目 is changed before F_Init, so the maximum life computed there uses the 1.5 scale.
            一个.F_Init(控制器, 0);
            Assert.Equal(数据._SOData_Enemy.F_基础数值((int)一个._EnemyID)._生命值 * 1.5f, 一个._MaxHP);
        }
    }
}
