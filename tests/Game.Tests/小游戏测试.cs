/*
 * Tests three minigame player states: the tank in 不能, the 凤翅将军 mount in 马楼跳跳跳, and the boat in
 * 划龙舟. Each test boots its level through 测试工具.F_玩家 and holds an axis or key. It checks positions,
 * velocities, animator states and counters on the level's objects. Explosions are counted through
 * F_数量, which matches spawned objects by name prefix.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The tank, the mount jump and the boat race.
/// </summary>
public class 小游戏测试
{
    /// <summary>
    /// Matching with StartsWith also counts objects whose names carry Unity's "(Clone)" suffix.
    /// FindObjectsOfType without includeInactive only finds active objects, so explosions that are
    /// already switched off are not counted.
    /// </summary>
    static int F_数量(string 名字)
    {
        int n = 0;
        foreach (var t in Object.FindObjectsOfType<Transform>())
        {
            if (t.name.StartsWith(名字)) n++;
        }
        return n;
    }

    [Fact]
    public void 坦克_加速冲撞_开火爆炸_无视受击_按装扮_再按6离开()
    {
        var pc = 测试工具.F_玩家("不能");
        var 坦克 = pc._Data._Mono组件._GO_坦克;
        // The tank must be unlocked, and suit 4002 is expected to pick the 大圣 animator controller
        // for it.
        MyDataManager.Instance._Data_SL._解锁_坦克 = true;
        MyDataManager.Instance._Data_SL._当前使用套装 = 4002;
        测试工具.F_按键(KeyCode.Alpha6);
        Assert.Equal(Player_StateName_Type.坦克, pc._FSM.currStateName);
        Assert.Same(坦克._AniC_大圣, 坦克._Ani.runtimeAnimatorController);
        // Holding right: the hitbox is still off at 0.5 s, on by 1.1 s, and x speed is then
        // between 3 and 6.
        测试工具.F_轴(1, 0);
        测试工具.F_运行(0.5f);
        Assert.False(坦克._C_攻击判断.gameObject.activeSelf);
        测试工具.F_运行(0.6f);
        Assert.True(坦克._C_攻击判断.gameObject.activeSelf);
        Assert.InRange(pc._Data._Mono组件._Rb2D.velocity.x, 3f, 6f);
        测试工具.F_轴(0, 0);
        var boss = Object.FindObjectOfType<EnemyAI_Boss>();
        float bossX = boss.transform.position.x;
        测试工具.F_按下(KeyCode.K);
        测试工具.F_运行(1f);
        测试工具.F_抬起(KeyCode.K);
        // Holding K for 1 s should give exactly two explosions, each lying between 1.5 to the left
        // of the boss's starting x and its current x, and the boss should have taken damage.
        Assert.Equal(2, F_数量("坦克_爆炸伤害范围"));
        Assert.True(boss._Data._Curr生命 < boss._Data._MaxHP);
        foreach (var t in Object.FindObjectsOfType<Transform>())
        {
            if (t.name.StartsWith("坦克_爆炸伤害范围")) Assert.InRange(t.position.x, bossX - 1.5f, boss.transform.position.x);
        }
        pc.BeAttack(new AttackInfo { atk_生命 = 50, atk_有僵直 = true });
        // Inside the tank a staggering 50 hit leaves life at 100.
        Assert.Equal(100f, pc._Data._Curr生命);
        EngineHost.Step();
        测试工具.F_按键(KeyCode.Alpha6);
        // A second press of 6 leaves the tank and hides it.
        Assert.Equal(Player_StateName_Type.正常移动, pc._FSM.currStateName);
        Assert.False(坦克.gameObject.activeSelf);
    }

    [Fact]
    public void 马楼跳跳跳_自动右跑_蓄力跳高_落地_死亡区域只杀一次()
    {
        var pc = 测试工具.F_玩家("马楼跳跳跳");
        var 凤翅将军 = pc._Data._Mono组件._GO_凤翅将军;
        pc._Data._已经触发四姐名刀 = true;
        int 死亡次数 = 0;
        // Counts the death zone's event, so the test can show the zone fires only once even though
        // the player stays in it.
        Object.FindObjectOfType<PlayerState_马楼跳跳跳_死亡区域>()._Event_玩家死亡 += () => 死亡次数++;
        pc.ChangeToState(Player_StateName_Type.马楼跳跳跳);
        Assert.True(凤翅将军.gameObject.activeSelf);
        测试工具.F_运行(0.5f);
        // With no input the mount runs right on its own, reaching x 5–8 within 0.5 s.
        Assert.InRange(pc.transform.position.x, 5f, 8f);
        测试工具.F_按下(KeyCode.Space);
        测试工具.F_运行(1f);
        // Holding Space for 1 s fills the energy bar to between 0.5 and 0.9. Releasing it jumps,
        // and the highest y over the next 60 frames must fall in 10–14.
        Assert.InRange(凤翅将军._ItemUI_能量条._Img_实.fillAmount, 0.5f, 0.9f);
        测试工具.F_抬起(KeyCode.Space);
        float 最高 = 0;
        for (int i = 0; i < 60; i++)
        {
            EngineHost.Step();
            最高 = Mathf.Max(最高, pc.transform.position.y);
        }
        Assert.InRange(最高, 10f, 14f);
        Assert.True(凤翅将军._Ani.GetCurrentAnimatorStateInfo(0).IsName("跳"));
        测试工具.F_运行(1f);
        Assert.True(凤翅将军._Ani.GetCurrentAnimatorStateInfo(0).IsName("走"));
        测试工具.F_运行(3f);
        // By the end of the run the player has reached the death zone: the state is 死亡, the event
        // has fired once and the mount is hidden.
        Assert.Equal(Player_StateName_Type.死亡, pc._FSM.currStateName);
        Assert.Equal(1, 死亡次数);
        Assert.False(凤翅将军.gameObject.activeSelf);
    }

    [Fact]
    public void 划龙舟_桃子与障碍各计一次_撞击时船有反应_按装扮坐人()
    {
        var pc = 测试工具.F_玩家("划龙舟");
        var 船 = pc._Data._Mono组件._GO_老猴子换船;
        var 龙舟 = Object.FindObjectOfType<C_马楼划龙舟>();
        Assert.True(船.gameObject.activeSelf);
        Assert.Same(船._AniC_背上_马楼, 船._Ani_背上.runtimeAnimatorController);
        测试工具.F_轴(1, 0);
        // Holding right, a peach is collected within 0.6 s and one collision is counted by 1 s,
        // which plays the boat's 撞击 animation.
        测试工具.F_运行(0.6f);
        Assert.Equal(1, 龙舟._桃子数);
        Assert.Equal(0, 龙舟._撞击数);
        测试工具.F_运行(0.4f);
        Assert.Equal(1, 龙舟._撞击数);
        Assert.True(船._Ani.GetCurrentAnimatorStateInfo(0).IsName("撞击"));
        测试工具.F_轴(-1, 0);
        // Going back left over the same peach and obstacle does not raise either count.
        测试工具.F_运行(1f);
        Assert.Equal(1, 龙舟._桃子数);
        Assert.Equal(1, 龙舟._撞击数);
        // Another state (a drink) and back: the boat stays shown while the race runs.
        测试工具.F_轴(0, 0);
        // A drink (R) leaves the state and comes back to 正常移动, and the boat object stays shown.
        测试工具.F_按键(KeyCode.R);
        测试工具.F_运行(3f);
        Assert.Equal(Player_StateName_Type.正常移动, pc._FSM.currStateName);
        Assert.True(船.gameObject.activeSelf);
    }
}
