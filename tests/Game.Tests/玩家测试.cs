/*
 * Tests player states in level 不能, and in 二郎神 for the reflected arrow. Each test boots a fresh
 * level through 测试工具.F_玩家, then drives axes, keys and frames or calls ChangeToState and BeAttack
 * directly. It checks the FSM state, stats and rigidbody velocity. F_速度约为 compares a measured
 * speed to a set one as a ratio in 0.9–1.0, so the result may be up to 10% slow but never faster.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The player, in level 不能 while its boss is still in its opening dialogue.
/// </summary>
public class 玩家测试
{
    static Player_StateName_Type F_状态(PlayerController pc) => pc._FSM.currStateName;
    static Rigidbody2D F_刚体(PlayerController pc) => pc._Data._Mono组件._Rb2D;
    /// <summary>A set speed, less what one frame of drag takes off.</summary>
    static void F_速度约为(float 期望, float 实际) => Assert.InRange(实际 / 期望, 0.9f, 1.0f);

    [Fact]
    public void 按轴走跑并朝向移动方向()
    {
        var pc = 测试工具.F_玩家();
        测试工具.F_轴(-1, 0);
        // The player spawns at x 0, so x / 0.2 is the average speed over 0.2 s. The expected −10
        // is scaled by 1 plus the extra speed from F_牢马额外移动速度.
        测试工具.F_运行(0.2f);
        float 加成 = 1 + pc._Data.F_牢马额外移动速度();
        F_速度约为(-10f * 加成, pc.transform.position.x / 0.2f);
        Assert.False(pc._Data._朝向右边);
        Assert.True(pc.transform.localScale.x < 0);
        // While the flag is on, the expected speed is −30 times the same scale, three times the
        // walking value.
        GameManager._10倍移速 = true;
        float x = pc.transform.position.x;
        测试工具.F_运行(0.1f);
        GameManager._10倍移速 = false;
        F_速度约为(-30f * 加成, (pc.transform.position.x - x) / 0.1f);
        测试工具.F_轴(0, 0);
        测试工具.F_运行(0.1f);
        // After the axis returns to 0, facing stays left rather than resetting.
        Assert.False(pc._Data._朝向右边);
    }

    [Fact]
    public void 喝酒回血后回到正常移动_空葫芦不喝()
    {
        var pc = 测试工具.F_玩家();
        // From 50 life a drink heals 30 to 80 and leaves 2 in the gourd. The next drink gives 80 +
        // 30 = 110, capped at 100.
        pc._Data._Curr生命 = 50;
        测试工具.F_按键(KeyCode.R);
        EngineHost.Step();
        Assert.Equal(Player_StateName_Type.喝酒, F_状态(pc));
        Assert.Equal(80f, pc._Data._Curr生命, 2);
        Assert.Equal(2, pc._Data._Curr酒);
        测试工具.F_运行(0.65f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        测试工具.F_按键(KeyCode.R);
        EngineHost.Step();
        Assert.Equal(100f, pc._Data._Curr生命);
        测试工具.F_运行(0.65f);
        pc._Data._Curr酒 = 0;
        // With the gourd empty, R does not enter 喝酒 at all.
        测试工具.F_按键(KeyCode.R);
        测试工具.F_运行(0.1f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
    }

    [Fact]
    public void 棍花耗气力_免疫远程_命中加棍势_松开或力竭结束()
    {
        var pc = 测试工具.F_玩家();
        var boss = Object.FindObjectOfType<EnemyAI_Boss>();
        // The player is placed 1.5 to the left of the boss so that the spin's hitbox can reach it.
        pc.transform.position = boss.transform.position - new Vector3(1.5f, 0);
        测试工具.F_按下(KeyCode.I);
        测试工具.F_运行(0.5f);
        Assert.Equal(Player_StateName_Type.棍花, F_状态(pc));
        Assert.True(pc._Data._Curr气力 < 100);
        Assert.True(pc._m开启反弹弹道);
        // While spinning, a ranged 30 hit costs no life.
        pc.BeAttack(测试工具.F_攻击(30, 远程: true));
        Assert.Equal(100f, pc._Data._Curr生命);
        // The hitbox is switched on by hand, and one hit on the boss should bring 蓄力 to 13.
        pc._Data._Mono组件._GO_CO_攻击判断触发器.SetActive(true);
        测试工具.F_运行(0.1f);
        Assert.Equal(13f, pc._Data._Curr蓄力, 2);
        测试工具.F_抬起(KeyCode.I);
        测试工具.F_运行(0.1f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        Assert.False(pc._m开启反弹弹道);
        测试工具.F_按下(KeyCode.I);
        pc._Data._Curr气力 = 2.05f;
        测试工具.F_运行(0.2f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
    }

    [Fact]
    public void 棍花带buff101把弹道弹回敌人()
    {
        var pc = 测试工具.F_玩家("二郎神");
        var boss = Object.FindObjectOfType<EnemyAI_二郎神>();
        // The arrow is shot after a chase, the boss and the player level.
        测试工具.F_跳过对话();
        // Waits up to 5 s for the boss to come within 2.5 and then sends the bow event directly,
        // so the arrow spawns while the spin is up.
        测试工具.F_等到(() => Vector2.Distance(boss.transform.position, pc.transform.position) < 2.5f, 5);
        测试工具.F_按下(KeyCode.I);
        测试工具.F_运行(0.2f);
        测试工具.F_事件(boss, "F_Ani招式_发射弓箭");
        var 箭 = Object.FindObjectOfType<C_弹道_弓箭>();
        // Sent back on the player's side, it hits the boss (its shield first).
        测试工具.F_运行(0.3f);
        Assert.Equal(pc._阵营, 箭._阵营);
        Assert.Equal(100f, pc._Data._Curr生命);
        // Unity's overloaded == is true for a destroyed object, so this passes once the arrow has
        // been destroyed on hitting the boss.
        Assert.True(箭 == null);
        Assert.True(boss._Data_二郎神._Curr生命_盾 < 600);
    }

    [Fact]
    public void 定身术冻住最近敌人_付出冷却法力_范围外不施放()
    {
        var pc = 测试工具.F_玩家();
        var boss = Object.FindObjectOfType<EnemyAI_Boss>();
        // One press of 1 with the boss in range leaves 70 mana and sets the cooldown. The boss is
        // frozen by 0.25 s, and the cast is over by 0.55 s.
        测试工具.F_按键(KeyCode.Alpha1);
        EngineHost.Step();
        Assert.Equal(Player_StateName_Type.定身术, F_状态(pc));
        Assert.Equal(70f, pc._Data._Curr法力);
        Assert.False(pc._Data._IsOk_定身术);
        测试工具.F_运行(0.25f);
        Assert.True(boss._Is被定);
        测试工具.F_运行(0.3f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        测试工具.F_运行(20f);
        // After 20 s the cooldown has passed. With the boss moved out to x 40 the key does
        // nothing, and mana stays 70.
        boss.transform.position = new Vector3(40, 1);
        测试工具.F_按键(KeyCode.Alpha1);
        EngineHost.Step();
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        Assert.Equal(70f, pc._Data._Curr法力);
    }

    [Fact]
    public void Boss攻击判断_掉血击退僵直后恢复()
    {
        var pc = 测试工具.F_玩家();
        var boss = Object.FindObjectOfType<EnemyAI_Boss>();
        // In front of the boss, within its hitbox, switched on by its clip event.
        pc.transform.position = boss.transform.position + new Vector3(0.5f, 1);
        测试工具.F_事件(boss, "F_开启攻击判断");
        EngineHost.Step();
        Assert.Equal(80f, pc._Data._Curr生命);
        Assert.Equal(Player_StateName_Type.受击, F_状态(pc));
        Assert.True(F_刚体(pc).velocity.x > 0);
        测试工具.F_运行(0.4f);
        Assert.Equal(Player_StateName_Type.受击, F_状态(pc));
        测试工具.F_运行(0.2f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
    }

    [Fact]
    public void 死亡_先名刀复活无敌_再死则倒地并重生()
    {
        var pc = 测试工具.F_玩家();
        var 影子 = pc._Data._Mono组件._SR_影子.color;
        // The hit comes from the player's left: it turns to face it.
        pc.transform.position = new Vector3(10, 1);
        // A 150 hit from the player's left sends the player into 死亡 with 名刀司命 set, turns the
        // player to face left, and revives the player within 0.6 s with the shadow colour
        // restored.
        pc.BeAttack(测试工具.F_攻击(150));
        Assert.Equal(Player_StateName_Type.死亡, F_状态(pc));
        Assert.True(pc._Data._名刀司命);
        测试工具.F_运行(0.1f);
        Assert.False(pc._Data._朝向右边);
        测试工具.F_运行(0.5f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        Assert.Equal(影子, pc._Data._Mono组件._SR_影子.color);
        // While 名刀司命 holds, a 10 hit does not interrupt 正常移动. After 5 s the flag is cleared.
        pc.BeAttack(测试工具.F_攻击(10));
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        测试工具.F_运行(5f);
        Assert.False(pc._Data._名刀司命);
        pc.transform.position = new Vector3(-5, 1);
        // This time a 10 hit is a real death. Play stops, 死亡 lasts past 2 s, and then the player
        // respawns near x 0 with 100 life and an opaque model.
        pc.BeAttack(测试工具.F_攻击(10));
        Assert.True(pc.F_玩家已经死亡());
        Assert.False(GameManager._CanPlay);
        测试工具.F_运行(2f);
        Assert.Equal(Player_StateName_Type.死亡, F_状态(pc));
        测试工具.F_运行(0.5f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        Assert.True(GameManager._CanPlay);
        Assert.Equal(100f, pc._Data._Curr生命);
        Assert.Equal(0f, pc.transform.position.x, 1);
        Assert.Equal(1f, pc._Data._Mono组件._SR_Model.color.a);
        Assert.False(pc.F_玩家已经死亡());
    }

    [Fact]
    public void 打坐静止一段时间后回到正常移动()
    {
        var pc = 测试工具.F_玩家();
        测试工具.F_轴(1, 0);
        // The right axis is held, yet 打坐 keeps the player at x 0. The state ends between 1.3 and
        // 1.4 s.
        pc.ChangeToState(Player_StateName_Type.打坐);
        测试工具.F_运行(1.3f);
        Assert.Equal(Player_StateName_Type.打坐, F_状态(pc));
        Assert.Equal(0f, pc.transform.position.x, 2);
        测试工具.F_运行(0.1f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
    }

    [Fact]
    public void 斩棍式前冲_伤害_时长来自动画表()
    {
        var pc = 测试工具.F_玩家();
        pc.ChangeToState(Player_StateName_Type.斩棍式);
        EngineHost.Step();
        // 斩棍式 drives forward at 14, sets the hitbox damage to 125 and leaves 75 气力. It lasts
        // between 1.1 and 1.25 s.
        F_速度约为(14f, F_刚体(pc).velocity.x);
        Assert.Equal(125f, pc._Data._Mono组件._C_攻击判断._伤害);
        Assert.Equal(75f, pc._Data._Curr气力);
        测试工具.F_运行(1.1f);
        Assert.Equal(Player_StateName_Type.斩棍式, F_状态(pc));
        测试工具.F_运行(0.15f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
    }

    [Fact]
    public void 完美闪避滑开_不可受击_打开反击窗口()
    {
        var pc = 测试工具.F_玩家();
        pc.ChangeToState(Player_StateName_Type.完美闪避);
        EngineHost.Step();
        F_速度约为(14f, F_刚体(pc).velocity.x);
        // During 完美闪避 a 30 hit costs no life and sets the combo judgement to 轻棍3. About 0.4 s
        // after the dodge ends, the judgement is back at 轻棍1.
        pc.BeAttack(测试工具.F_攻击(30));
        Assert.Equal(100f, pc._Data._Curr生命);
        Assert.Equal(Player_StateName_Type.轻棍3, pc._Data._State_攻击连段_判定);
        测试工具.F_运行(0.35f);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        Assert.True(pc._Data._可以受击);
        测试工具.F_运行(0.4f);
        Assert.Equal(Player_StateName_Type.轻棍1, pc._Data._State_攻击连段_判定);
    }

    [Fact]
    public void 打飞机_飞行_棍花挡远程_其他掉血_死亡结束()
    {
        var pc = 测试工具.F_玩家();
        pc.ChangeToState(Player_StateName_Type.打飞机);
        测试工具.F_轴(1, 0);
        测试工具.F_运行(0.1f);
        // 打飞机 flies right at 16 with the cloud shown.
        F_速度约为(16f, F_刚体(pc).velocity.x);
        Assert.True(pc._Data._Mono组件._打飞机云.activeSelf);
        测试工具.F_按键(KeyCode.I);
        Assert.True(pc._Data._Is免疫远程);
        float 气力 = pc._Data._Curr气力;
        // With 免疫远程 on, a ranged 30 hit costs 25 气力 and shows a spark instead of costing life.
        pc.BeAttack(测试工具.F_攻击(30, 远程: true));
        Assert.Equal(气力 - 25f, pc._Data._Curr气力, 2);
        Assert.NotNull(Object.FindObjectOfType<特效_火花>());
        pc.BeAttack(测试工具.F_攻击(30));
        Assert.Equal(70f, pc._Data._Curr生命);
        Assert.Equal(Player_StateName_Type.打飞机, F_状态(pc));
        // A melee 30 hit takes life to 70, and then an 80 hit (70 − 80 < 0) kills, which also
        // clears the immunity.
        pc.BeAttack(测试工具.F_攻击(80));
        Assert.Equal(Player_StateName_Type.死亡, F_状态(pc));
        Assert.False(pc._Data._Is免疫远程);
    }

    [Fact]
    public void 技能键按门槛进入状态_冷却中不施放()
    {
        var pc = 测试工具.F_玩家();
        // A 1 s cooldown blocks key 1, and the skill is ready again once that second has run.
        pc._Data.F_设置技能CD(pc._Data._定身术TimerID, 1);
        测试工具.F_按键(KeyCode.Alpha1);
        EngineHost.Step();
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        测试工具.F_运行(1f);
        Assert.True(pc._Data._IsOk_定身术);
        测试工具.F_按键(KeyCode.Alpha6);
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        // AK comes before the tank (the tank test enters it with AK locked); AK has no state.
        MyDataManager.Instance._Data_SL._解锁_坦克 = true;
        MyDataManager.Instance._Data_SL._解锁_AK = true;
        EngineHost.Step();
        测试工具.F_按键(KeyCode.Alpha6);
        EngineHost.Step();
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
        // The form's mana gate.
        pc._Data._Curr法力 = 10;
        测试工具.F_按键(KeyCode.Alpha4);
        EngineHost.Step();
        Assert.Equal(Player_StateName_Type.正常移动, F_状态(pc));
    }
}
