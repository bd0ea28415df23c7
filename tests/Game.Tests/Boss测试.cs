/*
 * Drives the boss fights end to end: each test boots a level through 测试工具.F_启动, advances the
 * engine with EngineHost.Step and the timed 测试工具 helpers, and acts on bosses by calling BeAttack,
 * F_定身 and named event methods through 测试工具.F_事件 rather than waiting for animations to reach them.
 * The static helpers wrap the common lookups and waits, with F_开战 starting a fight past its
 * meeting dialogue. Results are read from FSM states, the animator's current clip, health and
 * stagger fields, live object counts and the GameManager, UIManager, MyDataManager and
 * CameraController singletons. Within a test the steps depend on each other, since every hit and
 * wait starts from the state the step before left.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using 状态 = EnemyStateName_Type;

/// <summary>
/// The shared boss and the five boss fights, each in its level.
/// </summary>
public class Boss测试
{
    /// <summary>
    /// Read from GameManager.Instance on every access, so it gives the player of whichever level
    /// was booted last.
    /// </summary>
    static PlayerController PC => GameManager.Instance._PC;

    /// <summary>Boots the level and closes the boss's meeting dialogue, if it has one.</summary>
    static T F_开战<T>(string 关卡名) where T : EnemyAI_Boss
    {
        测试工具.F_启动(关卡名);
        // One engine step runs after the boot before the search for T.
        EngineHost.Step();
        var boss = Object.FindObjectOfType<T>();
        // The boss must be in dialogue exactly when its meeting dialogue type is not Enum_对话.NULL;
        // F_跳过对话 is called either way.
        Assert.Equal(boss._对话类型_见面 != Enum_对话.NULL, boss._对话中);
        测试工具.F_跳过对话();
        Assert.False(boss._对话中);
        return boss;
    }

    /// <summary>
    /// Polls the FSM's current state name against 态, with 秒 passed to F_等到 as its time limit.
    /// </summary>
    static void F_等状态(EnemyAI_Boss boss, 状态 态, float 秒) => 测试工具.F_等到(() => boss._FSM.currStateName == 态, 秒);

    /// <summary>
    /// Looks only at layer 0 of the boss's animator.
    /// </summary>
    static bool F_动画(EnemyAI_Boss boss, string 名) => boss._Data._Mono组件._Ani.GetCurrentAnimatorStateInfo(0).IsName(名);

    /// <summary>
    /// The Vector3 positions convert implicitly to Vector2, so z is dropped and the distance is
    /// planar.
    /// </summary>
    static float F_距(Component c) => Vector2.Distance(c.transform.position, PC.transform.position);

    static int F_数量<T>() where T : Object => Object.FindObjectsOfType<T>().Length;

    [Fact]
    public void 共用_站立追击出招后回到站立()
    {
        // Any EnemyAI_Boss subclass matches, so this finds the 不能 level's boss through the shared
        // base type.
        var boss = F_开战<EnemyAI_Boss>("不能");
        Assert.Equal(状态.站立, boss._FSM.currStateName);
        F_等状态(boss, 状态.追击, 2);
        float x = boss.transform.position.x;
        F_等状态(boss, 状态.攻击, 5);
        // A lower x after chasing shows the boss closes in by moving left in this level.
        Assert.True(boss.transform.position.x < x);
        var 组件 = boss._Data._Mono组件;
        // The current clip must be one of the names in the move controller's list.
        Assert.Contains(组件._Enemy出招控制器._List_招式名字, 名字 => F_动画(boss, 名字));
        // Calling the end event by hand returns the FSM to 站立 at once, with no engine step
        // between.
        测试工具.F_事件(boss, "F_攻击结束");
        Assert.Equal(状态.站立, boss._FSM.currStateName);
    }

    [Fact]
    public void 共用_受击掉血且僵直阈值增长()
    {
        var boss = F_开战<EnemyAI_Boss>("不能");
        float 满血 = boss._Data._MaxHP;
        // Each hit carries 60 stagger: one does not reach the threshold, two together do.
        boss.BeAttack(测试工具.F_攻击(10, 僵直: 60));
        Assert.Equal(满血 - 10, boss._Data._Curr生命);
        Assert.NotEqual(状态.僵直, boss._FSM.currStateName);
        boss.BeAttack(测试工具.F_攻击(10, 僵直: 60));
        Assert.Equal(状态.僵直, boss._FSM.currStateName);
        // Entering 僵直 resets the stagger gauge to 0 and raises its maximum to 150.
        Assert.Equal(0, boss._Data._Curr僵直数值);
        Assert.Equal(150, boss._Data._Max僵直数值);
        F_等状态(boss, 状态.站立, 1);
    }

    [Fact]
    public void 共用_定身时不动且受额外伤害()
    {
        var boss = F_开战<EnemyAI_Boss>("不能");
        boss.F_定身(2);
        测试工具.F_运行(1.9f);
        // At 1.9 s of the 2 s freeze the boss is still held, stays in 站立 and its animator runs at
        // speed 0.
        Assert.True(boss._Is被定);
        Assert.Equal(状态.站立, boss._FSM.currStateName);
        Assert.Equal(0, boss._Data._Mono组件._Ani.speed);
        float 血 = boss._Data._Curr生命;
        boss.BeAttack(测试工具.F_攻击(10));
        // (10 + buff 1402 = 10) × (1 + buff 1403 = 0.1)
        Assert.Equal(血 - 22, boss._Data._Curr生命, 3);
        // 0.2 s more makes 2.1 s in all, past the 2 s freeze, so it ends and the animator speed is
        // no longer 0.
        测试工具.F_运行(0.2f);
        Assert.False(boss._Is被定);
        Assert.NotEqual(0, boss._Data._Mono组件._Ani.speed);
    }

    [Fact]
    public void 共用_死亡后得胜并记录击败()
    {
        var boss = F_开战<EnemyAI_Boss>("不能");
        // The arena walls held by C_Boss生成器; at least one is active during the fight.
        var 墙 = Object.FindObjectOfType<C_Boss生成器>()._List_二进墙;
        Assert.Contains(墙, w => w.activeSelf);
        // One 99999 hit sends the boss straight to 死亡.
        boss.BeAttack(测试工具.F_攻击(99999));
        Assert.Equal(状态.死亡, boss._FSM.currStateName);
        // The victory panel shows within 2 s, and after 3 s more the defeat is recorded under
        // Enum_Enemy.不能 cast to int.
        测试工具.F_运行(2);
        Assert.True(UIManager.Instance._Data._UI_InGame._UI_InGame_得胜._可见性);
        测试工具.F_运行(3);
        Assert.True(MyDataManager.Instance.F_判断Boss是否已经击败((int)Enum_Enemy.不能));
        // Unity's Object equality reports a destroyed object as null, so this checks that the boss
        // was destroyed.
        Assert.True(boss == null);
        Assert.DoesNotContain(墙, w => w.activeSelf);
    }

    [Fact]
    public void 不能_架势减半不僵直仍被击退()
    {
        var boss = F_开战<EnemyAI_不能>("不能");
        F_等状态(boss, 状态.攻击, 8);
        float 血 = boss._Data._Curr生命;
        测试工具.F_事件(boss, "F_开启攻击架势");
        // Braced: 20 damage lands as 10, and 500 stagger does not leave the 攻击 state.
        boss.BeAttack(测试工具.F_攻击(20, 僵直: 500));
        Assert.Equal(血 - 10, boss._Data._Curr生命);
        Assert.Equal(状态.攻击, boss._FSM.currStateName);
        // Velocity x times the sign of boss minus player x is 8, meaning the hit pushes the boss
        // away from the player at speed 8.
        Assert.Equal(8, boss._Data._Mono组件._Rb2D.velocity.x * Math.Sign(boss.transform.position.x - PC.transform.position.x), 3);
        // The stagger built while braced lands on the first hit after the brace.
        测试工具.F_事件(boss, "F_关闭攻击架势");
        // Unbraced, the hit takes the full 20, so health is 30 under 血, and the banked stagger
        // triggers 僵直.
        boss.BeAttack(测试工具.F_攻击(20));
        Assert.Equal(血 - 30, boss._Data._Curr生命);
        Assert.Equal(状态.僵直, boss._FSM.currStateName);
    }

    [Fact]
    public void 二郎神_护盾转阶段闪避与招式()
    {
        var boss = F_开战<EnemyAI_二郎神>("二郎神");
        var d = boss._Data_二郎神;
        F_等状态(boss, 状态.追击, 3);
        // A charged hit during 追击 is dodged: the 闪避 clip plays and health stays 1500.
        boss.BeAttack(测试工具.F_攻击(100, 蓄力: true));
        Assert.True(F_动画(boss, "闪避") && d._Curr生命 == 1500);
        F_等状态(boss, 状态.站立, 0.6f);
        // The shield takes 80%; broken, it forces the 3 s stun and refills when the stun ends.
        boss.BeAttack(测试工具.F_攻击(100));
        // 100 damage splits 80 to the shield and 20 to health: shield 600 to 520, health 1500 to
        // 1480.
        Assert.Equal((520f, 1480f), (d._Curr生命_盾, d._Curr生命));
        boss.BeAttack(测试工具.F_攻击(1000));
        boss.BeAttack(测试工具.F_攻击(400));
        // The 1000 hit sends 800 at a 520 shield and only 200 to health, so the excess is lost;
        // the broken shield reads -1 and the 400 hit then lands whole, 1480 - 200 - 400 = 880.
        Assert.Equal((-1f, 880f), (d._Curr生命_盾, d._Curr生命));
        // At 2.9 s the forced stun still holds; 0.2 s later, past 3 s, the boss stands with the
        // shield back at 600.
        测试工具.F_运行(2.9f);
        Assert.Equal(状态.僵直, boss._FSM.currStateName);
        F_等状态(boss, 状态.站立, 0.2f);
        Assert.Equal(600, d._Curr生命_盾);
        // Under 66%: phase two on the next attack, untouchable while it plays.
        F_等状态(boss, 状态.攻击, 6);
        var 组件 = d._Mono组件;
        // 880 of 1500 is about 59%, under the 66% line, so the next attack is the phase-change
        // clip.
        Assert.True(F_动画(boss, "攻击_招式4_二级段转阶段"));
        // Phase two hands the controller the second move list itself, not a copy, and sets the
        // animator to 1.33.
        Assert.Same(boss._List_招式名字_2, 组件._Enemy出招控制器._List_招式名字);
        Assert.Equal(1.33f, 组件._Ani.speed);
        boss.BeAttack(测试工具.F_攻击(100));
        // A 100 hit during the phase change leaves health at 880.
        Assert.Equal(880, d._Curr生命);
        测试工具.F_事件(boss, "F_攻击结束");

        // The axe camera pans to the centre from the player's side, both axes at once.
        Camera 镜头 = CameraController.Instance._Camera;
        // The player is moved to x -9 and one step lets the move take effect before the events
        // fire.
        PC.transform.position = new Vector3(-9, 1);
        EngineHost.Step();
        测试工具.F_事件(boss, "F_Ani招式_飞天巨斧前改变位置");
        // The repositioning event puts the boss at (16, -8).
        Assert.Equal((16f, -8f), (boss.transform.position.x, boss.transform.position.y));
        测试工具.F_事件(boss, "F_Ani招式_设置巨斧专属镜头");
        测试工具.F_事件(boss, "F_Ani招式_生成巨斧特效");
        测试工具.F_运行(2);
        // Two seconds after the axe camera is set it sits at size 15 centred on (0, 0).
        Assert.Equal((15f, 0f, 0f), (镜头.orthographicSize, 镜头.transform.position.x, 镜头.transform.position.y));
        测试工具.F_事件(boss, "F_Ani招式_关闭巨斧专属镜头");
        测试工具.F_运行(3);
        Assert.False(CameraController.Instance._由外部控制中);
        // Three seconds after closing, the camera is no longer externally controlled and is back
        // at Launcher._镜头默认大小.
        Assert.Equal(Launcher._镜头默认大小, 镜头.orthographicSize);
        // From the arena's corner the boss comes back within reach and its hitbox hurts the player.
        测试工具.F_事件(boss, "F_攻击结束");
        F_等状态(boss, 状态.攻击, 6);
        // After the end event and the next attack the boss must be within 2.5 of the player.
        Assert.InRange(F_距(boss), 0, 2.5f);
        测试工具.F_事件(boss, "F_开启攻击判断");
        EngineHost.Step();
        // With the hitbox on, one step is enough for the player to lose health.
        Assert.True(PC._Data._Curr生命 < PC._Data._Max生命);
        测试工具.F_事件(boss, "F_关闭攻击判断");

        // 狗 is a running total because earlier dogs stay alive: expected counts are 1, 3, 12 and
        // 21.
        int 狗 = 0;
        foreach (var (招式, 条) in new[] { ("一条狗", 1), ("两条狗", 2), ("一堆狗_V阵", 9), ("一堆狗_1字长蛇阵", 9) })
        {
            测试工具.F_事件(boss, "F_Ani招式_" + 招式);
            Assert.Equal(狗 += 条, F_数量<Enemy_二郎神_的狗>());
        }
        测试工具.F_事件(boss, "F_Ani招式_触发飞剑雨");
        测试工具.F_运行(2.3f);
        // 2.3 s after the trigger, 66 flying swords exist.
        Assert.Equal(66, F_数量<Enemy_二郎神_飞剑雨飞剑>());
        测试工具.F_事件(boss, "F_Ani招式_触发空间斩");
        Assert.True(boss._Enemy_二郎神_空间斩.gameObject.activeSelf);
        // The space slash is enabled with a damage of 48, compared to three decimals.
        Assert.Equal(48, boss._Enemy_二郎神_空间斩._伤害, 3);
        测试工具.F_事件(boss, "F_Ani招式_发射弓箭");
        Assert.Equal(1, F_数量<C_弹道_弓箭>());
        测试工具.F_事件(boss, "F_MonoAni_生成_飞轮");
        // The 飞轮 event spawns one Enemy_火焰山土地_散射墨弹, gone again within 1 s.
        Assert.Equal(1, F_数量<Enemy_火焰山土地_散射墨弹>());
        测试工具.F_运行(1);
        Assert.Equal(0, F_数量<Enemy_火焰山土地_散射墨弹>());
    }

    [Fact]
    public void 火焰山_火山变身与红发人招式()
    {
        // Booted directly rather than through F_开战, since the red-haired boss only appears after
        // the volcano transforms.
        测试工具.F_启动("火焰山");
        EngineHost.Step();
        var 火山 = Object.FindObjectOfType<Enemy_火山_真火山>();
        var 墙 = Object.FindObjectOfType<C_Boss生成器>()._List_二进墙;
        火山.BeAttack(测试工具.F_攻击(10));
        测试工具.F_运行(0.5f);
        // Within 0.5 s of one hit the volcano's text shows one of its hit lines.
        Assert.Contains(火山._Text_对话文本.text, 火山._List_挨打发言);
        int 次 = 1;
        // 次 starts at 1 for the hit above and counts each further hit until the 变身 clip shows; the
        // 30 cap ends the loop otherwise, and 30 fails the 16 to 21 range.
        for (; 次 < 30 && !火山._Ani.GetCurrentAnimatorStateInfo(0).IsName("变身"); 次++) 火山.BeAttack(测试工具.F_攻击(10));
        Assert.InRange(次, 16, 21);
        测试工具.F_事件(火山, "F_Ani_创建_火山EnemyAI");
        // After the creation event every arena wall is active.
        Assert.All(墙, w => Assert.True(w.activeSelf));
        EngineHost.Step();
        测试工具.F_跳过对话();
        var boss = Object.FindObjectOfType<EnemyAI_邪恶红发人>();
        // Far from the target, a teleport to 5-7 from it, untouchable on its way.
        测试工具.F_等到(() => boss._闪现中, 3);
        // The teleport starts only when the boss is more than 9 from the player.
        Assert.True(F_距(boss) > 9);
        测试工具.F_等到(() => boss.gameObject.layer == (int)GameData.LayerName.无碰撞, 1);
        测试工具.F_等到(() => !boss._闪现中, 2);
        // While teleporting the boss moves to the no-collision layer; once it lands it is at most
        // 7.01 from the player.
        Assert.InRange(F_距(boss), 0, 7.01f);
        var 出招 = boss._Data._Mono组件._Enemy出招控制器;
        // Fixes the next move so the following attack is 黑客攻击.
        出招.F_设置下一招固定招式("黑客攻击");
        F_等状态(boss, 状态.攻击, 8);
        测试工具.F_运行(1.2f);
        // After 1.2 s at least one bullet text holds a single character.
        Assert.Contains(Object.FindObjectsOfType<Enemy_邪恶红发人_弹幕文字>(), 字 => 字._Text.text.Length == 1);
        测试工具.F_事件(boss, "F_招式Ani_生成火雨");
        测试工具.F_运行(1.5f);
        var 火雨 = Object.FindObjectsOfType<Enemy_邪恶红发人_火雨>();
        // The fire-rain event yields 4 to 6 drops within 1.5 s.
        Assert.InRange(火雨.Length, 4, 6);
        测试工具.F_事件(火雨[0], "F_Ani_生成爆炸特效");
        // Unity names instantiated copies with a (Clone) suffix, so the blast is found by that
        // name.
        Assert.NotNull(GameObject.Find("火雨_爆炸特效(Clone)"));
        测试工具.F_事件(boss, "F_招式Ani_召唤火山");
        Assert.Equal(1, F_数量<Enemy_邪恶红发人_召唤火山>());
        测试工具.F_运行(2.5f);
        // The summoned volcano has produced its fireball blast within 2.5 s.
        Assert.NotNull(GameObject.Find("火焰弹爆炸伤害(Clone)"));
        测试工具.F_事件(boss, "F_招式Ani_发射螺旋丸");
        // It blasts where it hits.
        测试工具.F_等到(() => GameObject.Find("螺旋丸_爆炸特效(Clone)") != null, 2);

        // Half health: the power-up, then 地爆天星, its blast shaking the camera.
        测试工具.F_事件(boss, "F_攻击结束");
        // Half of _MaxHP in one hit brings the boss to its power-up threshold.
        boss.BeAttack(测试工具.F_攻击(boss._Data._MaxHP / 2));
        测试工具.F_等到(() => F_动画(boss, "攻击_5_爆气"), 12);
        float 爆气前生命 = boss._Data._Curr生命;
        boss.BeAttack(测试工具.F_攻击(10));
        // While the 爆气 clip plays, a 10 hit leaves health unchanged.
        Assert.Equal(爆气前生命, boss._Data._Curr生命);
        测试工具.F_事件(boss, "F_招式Ani_爆气");
        Assert.Same(boss._List_招式名字_2, 出招._List_招式名字);
        // The power-up swaps in the second move list and sets the animator to 1.3.
        Assert.Equal(1.3f, boss._Data._Mono组件._Ani.speed, 3);
        测试工具.F_事件(boss, "F_攻击结束");
        测试工具.F_等到(() => F_动画(boss, "攻击_6_地爆天星"), 12);
        测试工具.F_事件(boss, "F_招式Ani_地爆天星");
        // The 地爆天星 object is one of the fire-rain type, told apart by _是地爆天星, and is scaled to 5.
        var 地爆天星 = Array.Find(Object.FindObjectsOfType<Enemy_邪恶红发人_火雨>(), h => h._是地爆天星);
        Assert.Equal(5, 地爆天星.transform.localScale.x);
        测试工具.F_事件(地爆天星, "F_Ani_生成爆炸特效");
        测试工具.F_运行(0.1f);
        // 0.1 s after its blast the camera's local x is off zero, which is the shake.
        Assert.NotEqual(0, CameraController.Instance._Camera.transform.localPosition.x);
    }

    [Fact]
    public void 四大天王_分阶段复活假死与得胜()
    {
        测试工具.F_启动("四大天王");
        EngineHost.Step();
        var ai = Object.FindObjectOfType<EnemyAI_四_总控制器>();
        Enemy_四_Base 剑 = ai._Enemy_四_剑, 伞 = ai._Enemy_四_伞, 龙 = ai._Enemy_四_龙, 琵琶 = ai._Enemy_四_琵琶;
        var 全部 = new[] { 剑, 伞, 龙, 琵琶 };
        // Snapshots _当前状态 in the fixed order 剑, 伞, 龙, 琵琶.
        int[] F_态() => Array.ConvertAll(全部, g => g._当前状态);
        Camera 镜头 = CameraController.Instance._Camera;
        测试工具.F_运行(1.7f);
        // 1.7 s into the intro the camera is at size 15 and x 0, with all four kings in state 0.
        Assert.Equal((15f, 0f), (镜头.orthographicSize, 镜头.transform.position.x));
        Assert.Equal(new[] { 0, 0, 0, 0 }, F_态());
        测试工具.F_跳过对话();
        // Skipping the dialogue puts only the first pair, 剑 and 伞, into state 6.
        Assert.Equal(new[] { 6, 6, 0, 0 }, F_态());
        测试工具.F_运行(1.5f);
        Assert.False(CameraController.Instance._由外部控制中);
        // 1.5 s later the camera is released at the default size plus 3.
        Assert.Equal(Launcher._镜头默认大小 + 3, 镜头.orthographicSize);

        // Fires each king's revive-end event and requires each to reach state 1.
        void F_复活(params Enemy_四_Base[] 天王)
        {
            foreach (var g in 天王) 测试工具.F_事件(g, "F_Ani_复活结束");
            Assert.All(天王, g => Assert.Equal(1, g._当前状态));
        }
        // Waits up to 6 s for state 2, the attack.
        void F_等攻击(Enemy_四_Base g) => 测试工具.F_等到(() => g._当前状态 == 2, 6);
        F_复活(剑, 伞);
        F_等攻击(剑);
        测试工具.F_事件(剑, "F_Ani_召唤剑_出现");
        var 召唤剑 = ai._Enemy_四_剑._Enemy_四_剑_召唤剑;
        Assert.True(召唤剑.gameObject.activeSelf);
        // The summoned sword appears exactly on the player's position.
        Assert.Equal(PC.transform.position, 召唤剑.transform.position);
        // The attack clip's event, with its argument, puts it back in standby; it attacks again later.
        剑.gameObject.SendMessage("F_Ani_切换状态", 1);
        Assert.Equal(1, 剑._当前状态);
        F_等攻击(剑);
        F_等攻击(伞);
        测试工具.F_事件(伞, "F_Ani_召唤伞_出现");
        var 召唤伞 = ai._Enemy_四_伞._Enemy_四_伞_召唤伞;
        测试工具.F_事件(召唤伞, "F_进入跟随阶段");
        float 起点 = 召唤伞.transform.position.x;
        // Pushing left for 1 s and then releasing for 1 s must drag the umbrella more than 2 left
        // and leave it 0.9 to 1.1 from the player.
        测试工具.F_轴(-1, 0);
        测试工具.F_运行(1);
        测试工具.F_轴(0, 0);
        测试工具.F_运行(1);
        Assert.True(起点 - 召唤伞.transform.position.x > 2);
        Assert.InRange(F_距(召唤伞), 0.9f, 1.1f);
        测试工具.F_事件(召唤伞, "F_Ani_召雷");
        Assert.NotNull(GameObject.Find("小落雷_攻击判断(Clone)"));

        // Down to 30%: health is held there and the pair feigns death; the bar shows the sum.
        剑.BeAttack(测试工具.F_攻击(900));
        伞.BeAttack(测试工具.F_攻击(900));
        // 900 damage stops at the 30% floor: health 300 and state 4 for each of the pair.
        Assert.Equal((4, 300f, 4), (剑._当前状态, 剑._Curr生命, 伞._当前状态));
        // With the pair held at 300 each, 2600 of 4000 fits the other two kings still at 1000
        // each.
        Assert.Equal(2600f / 4000, ai._UI_BossHP._Img_HP.fillAmount, 3);
        测试工具.F_运行(1.7f);
        // 1.7 s later the second pair enters state 6 while the first stays feigning in 4.
        Assert.Equal(new[] { 4, 4, 6, 6 }, F_态());
        F_复活(龙, 琵琶);
        F_等攻击(琵琶);
        测试工具.F_事件(琵琶, "F_Ani_琵琶攻击");
        Assert.Equal(1, F_数量<C_弹道_弓箭>());
        F_等攻击(龙);
        测试工具.F_事件(龙, "F_Ani_召唤龙");
        var 召唤龙 = ai._Enemy_四_龙._Enemy_四_龙_召唤龙;
        // The summoned dragon moves at speed 5 along x, in either direction.
        Assert.Equal(5, Math.Abs(召唤龙._Rb2D.velocity.x));
        // It flies across the arena, past the player.
        float 起点侧 = Math.Sign(召唤龙.transform.position.x - PC.transform.position.x);
        // Waits up to 7 s for the dragon to cross to the player's other side.
        测试工具.F_等到(() => Math.Sign(召唤龙.transform.position.x - PC.transform.position.x) == -起点侧, 7);
        龙.BeAttack(测试工具.F_攻击(900));
        琵琶.BeAttack(测试工具.F_攻击(900));
        测试工具.F_运行(1.7f);
        // With the second pair down as well, all four are in state 6 after 1.7 s.
        Assert.Equal(new[] { 6, 6, 6, 6 }, F_态());
        F_复活(全部);

        // Victory only with all four down; its rewards once, after the dialogue.
        var 得胜 = UIManager.Instance._Data._UI_InGame._UI_InGame_得胜;
        // Each king gets 1.3 s and then a 900 hit that puts it in state 5; the victory panel stays
        // hidden until the last one.
        foreach (var g in 全部)
        {
            测试工具.F_运行(1.3f);
            Assert.False(得胜._可见性);
            g.BeAttack(测试工具.F_攻击(900));
            Assert.Equal(5, g._当前状态);
        }
        // Called directly so the feigned-death check runs with all four in state 5.
        ai.F_检测假死();
        测试工具.F_运行(1.3f);
        Assert.True(得胜._可见性);
        测试工具.F_运行(3);
        测试工具.F_跳过对话();
        测试工具.F_运行(2);
        Assert.True(MyDataManager.Instance.F_判断Boss是否已经击败((int)Enum_Enemy.四大天王));
        // After the dialogue the defeat is recorded, the player's _Curr酒 is 999, the controller is
        // destroyed and the panel is hidden again.
        Assert.Equal(999, PC._Data._Curr酒);
        Assert.True(ai == null);
        Assert.False(得胜._可见性);
    }

    [Fact]
    public void 黑熊精_二阶段黑风冲刺隐身无敌()
    {
        var boss = F_开战<EnemyAI_黑熊精>("黑熊精");
        var 组件 = boss._Data._Mono组件;
        // 500 damage alone keeps the boss above 53%, so its attack still draws from the first move
        // list.
        boss.BeAttack(测试工具.F_攻击(500));
        测试工具.F_事件(boss, "F_攻击结束");
        F_等状态(boss, 状态.攻击, 8);
        Assert.Same(boss._List_招式名字_1, 组件._Enemy出招控制器._List_招式名字);
        测试工具.F_事件(boss, "F_攻击结束");
        // Under 53%: the next attack is the black-wind dash, hidden on the no-collision layer and untouchable.
        boss.BeAttack(测试工具.F_攻击(100));
        F_等状态(boss, 状态.攻击, 8);
        Assert.Same(boss._List_招式名字_2, 组件._Enemy出招控制器._List_招式名字);
        // During the dash the model is hidden, the boss is on the no-collision layer and the
        // black-wind particles play.
        Assert.False(组件._SR_Model.gameObject.activeSelf);
        Assert.Equal((int)GameData.LayerName.无碰撞, boss.gameObject.layer);
        Assert.True(boss._PS_黑风.isPlaying);
        测试工具.F_运行(0.5f);
        // Half a second in, the dash speed exceeds 10.
        Assert.True(组件._Rb2D.velocity.magnitude > 10);
        boss.BeAttack(测试工具.F_攻击(100));
        boss.F_定身(2);
        // Health 600 after hits of 500, 100 and 100 shows the third, during the dash, did nothing,
        // and the freeze did not take.
        Assert.Equal((600f, false), (boss._Data._Curr生命, boss._Is被定));
        // Back in 站立 within 7 s, the model is shown again, the layer is Enemy and the particles
        // have stopped.
        F_等状态(boss, 状态.站立, 7);
        Assert.True(组件._SR_Model.gameObject.activeSelf);
        Assert.Equal((int)GameData.LayerName.Enemy, boss.gameObject.layer);
        Assert.False(boss._PS_黑风.isPlaying);
    }
}
