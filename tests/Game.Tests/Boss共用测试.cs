using UnityEngine;
using Xunit;

/// <summary>
/// The shared boss (issue 7, job 1), in level 不能.
/// </summary>
public class Boss共用测试
{
    static EnemyAI_Boss F_启动并跳过对话()
    {
        测试工具.F_启动("不能");
        EnemyAI_Boss boss = Object.FindObjectOfType<EnemyAI_Boss>();
        Assert.True(boss._对话中);
        for (int i = 0; i < 20 && boss._对话中; i++)
        {
            测试工具.F_按键(KeyCode.J);
            EngineHost.Step();
        }
        Assert.False(boss._对话中);
        return boss;
    }

    static void F_等到(EnemyAI_Boss boss, EnemyStateName_Type 状态, float 最长秒数)
    {
        for (float t = 0; t < 最长秒数 && boss._FSM.currStateName != 状态; t += 1 / 60f)
        {
            EngineHost.Step();
        }
        Assert.Equal(状态, boss._FSM.currStateName);
    }

    static AttackInfo F_攻击(float 伤害, float 僵直) => new AttackInfo { atk_生命 = 伤害, atk_僵直 = 僵直, atk_击退力度 = 5, atk_Pos = Vector2.zero };

    [Fact]
    public void 站立追击出招后回到站立()
    {
        EnemyAI_Boss boss = F_启动并跳过对话();
        Assert.Equal(EnemyStateName_Type.站立, boss._FSM.currStateName);
        F_等到(boss, EnemyStateName_Type.追击, 2);
        float x = boss.transform.position.x;
        F_等到(boss, EnemyStateName_Type.攻击, 5);
        Assert.True(boss.transform.position.x < x);
        EnemyMono组件 组件 = boss._Data._Mono组件;
        Assert.Contains(组件._Enemy出招控制器._List_招式名字, 名字 => 组件._Ani.GetCurrentAnimatorStateInfo(0).IsName(名字));
        测试工具.F_事件(boss.name, "F_攻击结束");
        Assert.Equal(EnemyStateName_Type.站立, boss._FSM.currStateName);
    }

    [Fact]
    public void 受击掉血且僵直阈值增长()
    {
        EnemyAI_Boss boss = F_启动并跳过对话();
        float 满血 = boss._Data._MaxHP;
        boss.BeAttack(F_攻击(10, 60));
        Assert.Equal(满血 - 10, boss._Data._Curr生命);
        Assert.NotEqual(EnemyStateName_Type.僵直, boss._FSM.currStateName);
        boss.BeAttack(F_攻击(10, 60));
        Assert.Equal(EnemyStateName_Type.僵直, boss._FSM.currStateName);
        Assert.Equal(0, boss._Data._Curr僵直数值);
        Assert.Equal(150, boss._Data._Max僵直数值);
        F_等到(boss, EnemyStateName_Type.站立, 1);
    }

    [Fact]
    public void 定身时不动且受额外伤害()
    {
        EnemyAI_Boss boss = F_启动并跳过对话();
        boss.F_定身(2);
        测试工具.F_运行(1.9f);
        Assert.True(boss._Is被定);
        Assert.Equal(EnemyStateName_Type.站立, boss._FSM.currStateName);
        Assert.Equal(0, boss._Data._Mono组件._Ani.speed);
        float 血 = boss._Data._Curr生命;
        boss.BeAttack(F_攻击(10, 0));
        // (10 + buff 1402 = 10) × (1 + buff 1403 = 0.1)
        Assert.Equal(血 - 22, boss._Data._Curr生命, 3);
        测试工具.F_运行(0.2f);
        Assert.False(boss._Is被定);
        Assert.NotEqual(0, boss._Data._Mono组件._Ani.speed);
    }

    [Fact]
    public void 死亡后得胜并记录击败()
    {
        EnemyAI_Boss boss = F_启动并跳过对话();
        C_Boss生成器 生成器 = Object.FindObjectOfType<C_Boss生成器>();
        Assert.Contains(生成器._List_二进墙, 墙 => 墙.activeSelf);
        boss.BeAttack(F_攻击(99999, 0));
        Assert.Equal(EnemyStateName_Type.死亡, boss._FSM.currStateName);
        测试工具.F_运行(2);
        Assert.True(UIManager.Instance._Data._UI_InGame._UI_InGame_得胜._可见性);
        测试工具.F_运行(3);
        Assert.True(MyDataManager.Instance.F_判断Boss是否已经击败((int)Enum_Enemy.不能));
        Assert.True(boss == null);
        Assert.DoesNotContain(生成器._List_二进墙, 墙 => 墙.activeSelf);
    }
}
