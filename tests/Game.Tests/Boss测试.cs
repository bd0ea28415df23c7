using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The five boss fights (issue 7, jobs 2-6), each in its level.
/// </summary>
public class Boss测试
{
    static PlayerController PC => GameManager.Instance._PC;

    static void F_等到(Func<bool> 条件, float 最长秒数)
    {
        for (float t = 0; t < 最长秒数 && !条件(); t += 1 / 60f) EngineHost.Step();
        Assert.True(条件());
    }

    /// <summary>Closes the dialogue on screen with J, as the player does.</summary>
    static void F_跳过对话()
    {
        UIBase 对话 = UIManager.Instance._Data._UI_InGame._UI_InGame_对话;
        for (int i = 0; i < 30 && 对话._可见性; i++)
        {
            测试工具.F_按键(KeyCode.J);
            EngineHost.Step();
        }
        Assert.False(对话._可见性);
    }

    static T F_开战<T>(string 关卡名) where T : EnemyAI_Boss
    {
        测试工具.F_启动(关卡名);
        EngineHost.Step();
        F_跳过对话();
        return Object.FindObjectOfType<T>();
    }

    static void F_等状态(EnemyAI_Boss boss, EnemyStateName_Type 状态, float 秒) => F_等到(() => boss._FSM.currStateName == 状态, 秒);

    static AttackInfo F_攻击(float 伤害, float 僵直 = 0, bool 蓄力 = false) => new AttackInfo
    {
        atk_生命 = 伤害, atk_僵直 = 僵直, atk_是蓄力攻击 = 蓄力, atk_有僵直 = true, atk_击退力度 = 10, atk_Pos = PC.transform.position,
    };

    static bool F_动画(EnemyAI_Boss boss, string 名) => boss._Data._Mono组件._Ani.GetCurrentAnimatorStateInfo(0).IsName(名);

    static int F_数量<T>() where T : Object => Object.FindObjectsOfType<T>().Length;

    [Fact]
    public void 不能_架势减半不僵直仍被击退()
    {
        var boss = F_开战<EnemyAI_不能>("不能");
        F_等状态(boss, EnemyStateName_Type.攻击, 8);
        float 血 = boss._Data._Curr生命;
        测试工具.F_事件(boss.name, "F_开启攻击架势");
        boss.BeAttack(F_攻击(20, 500));
        Assert.Equal(血 - 10, boss._Data._Curr生命);
        Assert.Equal(EnemyStateName_Type.攻击, boss._FSM.currStateName);
        Assert.Equal(8, boss._Data._Mono组件._Rb2D.velocity.x * Math.Sign(boss.transform.position.x - PC.transform.position.x), 3);
        // The stagger built while braced lands on the first hit after the brace.
        测试工具.F_事件(boss.name, "F_关闭攻击架势");
        boss.BeAttack(F_攻击(20));
        Assert.Equal(血 - 30, boss._Data._Curr生命);
        Assert.Equal(EnemyStateName_Type.僵直, boss._FSM.currStateName);
    }

    [Fact]
    public void 二郎神_护盾转阶段闪避与招式()
    {
        var boss = F_开战<EnemyAI_二郎神>("二郎神");
        var d = boss._Data_二郎神;
        F_等状态(boss, EnemyStateName_Type.追击, 3);
        boss.BeAttack(F_攻击(100, 0, true));
        Assert.True(F_动画(boss, "闪避") && d._Curr生命 == 1500);
        F_等状态(boss, EnemyStateName_Type.站立, 0.6f);
        // The shield takes 80%; broken, it forces the 3 s stun and refills when the stun ends.
        boss.BeAttack(F_攻击(100));
        Assert.Equal((520f, 1480f), (d._Curr生命_盾, d._Curr生命));
        boss.BeAttack(F_攻击(1000));
        boss.BeAttack(F_攻击(400));
        Assert.Equal((-1f, 880f), (d._Curr生命_盾, d._Curr生命));
        测试工具.F_运行(2.9f);
        Assert.Equal(EnemyStateName_Type.僵直, boss._FSM.currStateName);
        F_等状态(boss, EnemyStateName_Type.站立, 0.2f);
        Assert.Equal(600, d._Curr生命_盾);
        // Under 66%: phase two on the next attack, untouchable while it plays.
        F_等状态(boss, EnemyStateName_Type.攻击, 6);
        var 组件 = d._Mono组件;
        Assert.True(F_动画(boss, "攻击_招式4_二级段转阶段"));
        Assert.Same(boss._List_招式名字_2, 组件._Enemy出招控制器._List_招式名字);
        Assert.Equal(1.33f, 组件._Ani.speed);
        boss.BeAttack(F_攻击(100));
        Assert.Equal(880, d._Curr生命);
        测试工具.F_事件(boss.name, "F_攻击结束");

        Camera 镜头 = CameraController.Instance._Camera;
        测试工具.F_事件(boss.name, "F_Ani招式_飞天巨斧前改变位置");
        Assert.Equal(16, Math.Abs(boss.transform.position.x));
        测试工具.F_事件(boss.name, "F_Ani招式_设置巨斧专属镜头");
        测试工具.F_事件(boss.name, "F_Ani招式_生成巨斧特效");
        Assert.Equal(boss.transform.localScale, GameObject.Find("巨斧特效(Clone)").transform.localScale);
        测试工具.F_运行(2);
        Assert.Equal((15f, 0f), (镜头.orthographicSize, 镜头.transform.position.x));
        测试工具.F_事件(boss.name, "F_Ani招式_关闭巨斧专属镜头");
        测试工具.F_运行(3);
        Assert.False(CameraController.Instance._由外部控制中);
        Assert.Equal(Launcher._镜头默认大小, 镜头.orthographicSize);

        int 狗 = 0;
        foreach (var (招式, 条) in new[] { ("一条狗", 1), ("两条狗", 2), ("一堆狗_V阵", 9), ("一堆狗_1字长蛇阵", 9) })
        {
            测试工具.F_事件(boss.name, "F_Ani招式_" + 招式);
            Assert.Equal(狗 += 条, F_数量<Enemy_二郎神_的狗>());
        }
        测试工具.F_事件(boss.name, "F_Ani招式_触发飞剑雨");
        测试工具.F_运行(2.3f);
        Assert.Equal(66, F_数量<Enemy_二郎神_飞剑雨飞剑>());
        测试工具.F_事件(boss.name, "F_Ani招式_触发空间斩");
        Assert.True(boss._Enemy_二郎神_空间斩.gameObject.activeSelf);
        Assert.Equal(48, boss._Enemy_二郎神_空间斩._伤害, 3);
        测试工具.F_事件(boss.name, "F_Ani招式_发射弓箭");
        Assert.Equal(1, F_数量<C_弹道_弓箭>());
        测试工具.F_事件(boss.name, "F_MonoAni_生成_飞轮");
        Assert.Equal(1, F_数量<Enemy_火焰山土地_散射墨弹>());
        测试工具.F_运行(1);
        Assert.Equal(0, F_数量<Enemy_火焰山土地_散射墨弹>());
    }

    [Fact]
    public void 火焰山_火山变身与红发人招式()
    {
        测试工具.F_启动("火焰山");
        EngineHost.Step();
        var 火山 = Object.FindObjectOfType<Enemy_火山_真火山>();
        var 墙 = Object.FindObjectOfType<C_Boss生成器>()._List_二进墙;
        Assert.DoesNotContain(墙, w => w.activeSelf);
        火山.BeAttack(F_攻击(10));
        测试工具.F_运行(0.5f);
        Assert.Contains(火山._Text_对话文本.text, 火山._List_挨打发言);
        for (int i = 0; i < 21; i++) 火山.BeAttack(F_攻击(10));
        Assert.True(火山._Ani.GetCurrentAnimatorStateInfo(0).IsName("变身"));
        测试工具.F_事件(火山.name, "F_Ani_创建_火山EnemyAI");
        Assert.False(火山.gameObject.activeSelf);
        Assert.All(墙, w => Assert.True(w.activeSelf));
        EngineHost.Step();
        F_跳过对话();
        var boss = Object.FindObjectOfType<EnemyAI_邪恶红发人>();

        // Far (12 away): a teleport to 5-7 from the target, untouchable on its way.
        F_等到(() => boss.gameObject.layer == (int)GameData.LayerName.无碰撞, 3);
        F_等到(() => !boss._闪现中, 2);
        Assert.InRange(Vector2.Distance(boss.transform.position, PC.transform.position), 0, 7.01f);
        var 出招 = boss._Data._Mono组件._Enemy出招控制器;
        出招.F_设置下一招固定招式("黑客攻击");
        F_等状态(boss, EnemyStateName_Type.攻击, 4);
        测试工具.F_运行(1.2f);
        Assert.Contains(Object.FindObjectsOfType<Enemy_邪恶红发人_弹幕文字>(), 字 => 字._Text.text.Length == 1);
            // Near: the player walks up and the boss teleports away again.
        F_等状态(boss, EnemyStateName_Type.追击, 8);
        测试工具.F_轴(Math.Sign(boss.transform.position.x - PC.transform.position.x), 0);
        F_等到(() => boss._闪现中, 3);
        测试工具.F_轴(0, 0);

        测试工具.F_事件(boss.name, "F_招式Ani_生成火雨");
        测试工具.F_运行(1.5f);
        var 火雨 = Object.FindObjectsOfType<Enemy_邪恶红发人_火雨>();
        Assert.InRange(火雨.Length, 4, 6);
        火雨[0].SendMessage("F_Ani_生成爆炸特效");
        Assert.NotNull(GameObject.Find("火雨_爆炸特效(Clone)"));
        测试工具.F_事件(boss.name, "F_招式Ani_召唤火山");
        Assert.Equal(1, F_数量<Enemy_邪恶红发人_召唤火山>());
        测试工具.F_运行(2.5f);
        Assert.NotNull(GameObject.Find("火焰弹爆炸伤害(Clone)"));
        float 血 = PC._Data._Curr生命;
        测试工具.F_事件(boss.name, "F_招式Ani_发射螺旋丸");
        F_等到(() => GameObject.Find("螺旋丸_爆炸特效(Clone)") != null, 2);
        Assert.True(PC._Data._Curr生命 < 血);

        // Half health: the power-up, then 地爆天星, its blast shaking the camera.
        boss.BeAttack(F_攻击(boss._Data._MaxHP / 2));
        F_等到(() => F_动画(boss, "攻击_5_爆气"), 12);
        测试工具.F_事件(boss.name, "F_招式Ani_爆气");
        Assert.Same(boss._List_招式名字_2, 出招._List_招式名字);
        Assert.Equal(2.8f, boss._Data._Mono组件._Ani.speed, 3);
        测试工具.F_事件(boss.name, "F_攻击结束");
        F_等到(() => F_动画(boss, "攻击_6_地爆天星"), 12);
        测试工具.F_事件(boss.name, "F_招式Ani_地爆天星");
        var 地爆天星 = Array.Find(Object.FindObjectsOfType<Enemy_邪恶红发人_火雨>(), h => h._是地爆天星);
        Assert.Equal(5, 地爆天星.transform.localScale.x);
        地爆天星.SendMessage("F_Ani_生成爆炸特效");
        测试工具.F_运行(0.1f);
        Assert.NotEqual(0, CameraController.Instance._Camera.transform.localPosition.x);
    }
}
