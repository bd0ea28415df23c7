/*
 * Checks the 化形 player state in level 不能. Each test boots the level, stores a form ID in the save
 * data and presses 4 through F_化形. It then drives keys and frame time through 测试工具 and checks the
 * outer FSM state, mana, cooldown readiness, the inner sub-state and the form's animator. The
 * static properties read GameManager.Instance on every access, so they follow whichever boot ran
 * last. 状态 casts the FSM entry, and F_私有 reads private fields of that state by reflection, so they
 * only work after the player exists.
 */
using System.Reflection;
using BELTELIO;
using UnityEngine;
using Xunit;

/// <summary>
/// The transformation and its four forms, in level 不能.
/// </summary>
public class 化形测试
{
    static PlayerController PC => GameManager.Instance._PC;
    static PlayerState_化形 状态 => (PlayerState_化形)PC._FSM.states[Player_StateName_Type.化形];
    /// <summary>
    /// GetField returns null for a field name the state does not have, and the following GetValue
    /// call then throws, so these string names must match the state's private fields exactly.
    /// </summary>
    static T F_私有<T>(string 名) => (T)typeof(PlayerState_化形).GetField(名, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(状态);
    static PlayerState_化形Data 数据 => F_私有<PlayerState_化形Data>("_Data_化形");
    /// <summary>
    /// The inner FSM's current sub-state, such as 轻攻击, 格挡 or 正常移动, which the form tests compare
    /// against after each input.
    /// </summary>
    static TypeName_化形 子状态 => F_私有<BELTELIO_FSM<TypeName_化形, PlayerState_化形_Base>>("_FSM_化形").currStateName;

    /// <summary>Boots 不能, saves the form ID and presses 4 as the host does.</summary>
    static void F_化形(int id)
    {
        测试工具.F_启动("不能");
        // The ID is written after the boot and before the key press, so the press that enters 化形
        // sees this form and not a previous one.
        MyDataManager.Instance._Data_SL._当前使用变身 = id;
        测试工具.F_按键(KeyCode.Alpha4);
        // The 0.1 s of frames give the state time to enter before the caller asserts on it.
        测试工具.F_运行(0.1f);
    }

    /// <summary>
    /// Taps the key for a single frame and then lets the given seconds of frames pass, so a move
    /// can start and play out before the next check.
    /// </summary>
    static void F_按键(KeyCode 键, float 秒)
    {
        测试工具.F_按键(键);
        测试工具.F_运行(秒);
    }

    /// <summary>
    /// Checks only layer 0 of the active form's animator, using the state name as the animator
    /// knows it.
    /// </summary>
    static bool F_动画(string 名) => 数据._Mono组件_化形._Ani.GetCurrentAnimatorStateInfo(0).IsName(名);

    [Fact]
    public void 变身与退出()
    {
        // Entering the form should leave 60 mana, show the 寅虎 object and hide the normal model
        // with alpha 0. 神力 should then drain by about 1 over 1 s of frames, within a 0.95–1.05
        // tolerance.
        F_化形((int)TypeName_化形.化形_寅虎);
        Assert.Equal(Player_StateName_Type.化形, PC._FSM.currStateName);
        Assert.Equal(60, PC._Data._Curr法力);
        Assert.True(PC._Data._Mono组件._Mono组件_寅虎.gameObject.activeSelf);
        Assert.Equal(0, PC._Data._Mono组件._SR_Model.color.a);
        float 神力 = 数据._Curr神力;
        测试工具.F_运行(1);
        Assert.InRange(神力 - 数据._Curr神力, 0.95f, 1.05f);

        // A second press of 4 leaves the form, hides the form object and restores the model's
        // alpha to 1.
        F_按键(KeyCode.Alpha4, 0.1f);
        Assert.Equal(Player_StateName_Type.正常移动, PC._FSM.currStateName);
        Assert.False(PC._Data._Mono组件._Mono组件_寅虎.gameObject.activeSelf);
        Assert.Equal(1, PC._Data._Mono组件._SR_Model.color.a);
        // 60 s less the level buff of 5 s.
        测试工具.F_运行(54.5f);
        // Counting from the exit press, 0.1 + 54.5 = 54.6 s is still short of the 55 s cooldown,
        // and one more second gives 55.6 s, which is past it.
        Assert.False(PC._Data._IsOk_化形);
        测试工具.F_运行(1);
        Assert.True(PC._Data._IsOk_化形);
    }

    [Fact]
    public void 冷却不低于1秒()
    {
        F_化形((int)TypeName_化形.化形_寅虎);
        // A 3 s cooldown less the level buff of 5 s.
        MyDataManager.F_Get_Player_技能((int)TypeName_化形.化形_寅虎)._冷却时间 = 3;
        测试工具.F_运行(1);
        F_按键(KeyCode.Alpha4, 0.1f);
        Assert.Equal(Player_StateName_Type.正常移动, PC._FSM.currStateName);
        // Counting from the exit, 0.1 + 0.8 = 0.9 s is still inside the 1 s floor, and 0.9 + 0.2 =
        // 1.1 s is past it.
        测试工具.F_运行(0.8f);
        Assert.False(PC._Data._IsOk_化形);
        测试工具.F_运行(0.2f);
        Assert.True(PC._Data._IsOk_化形);
    }

    [Fact]
    public void 神力耗尽或生命归零时退出()
    {
        F_化形((int)TypeName_化形.化形_广智);
        // With 神力 at zero the form ends on the next frames.
        数据._Curr神力 = 0;
        测试工具.F_运行(0.1f);
        Assert.Equal(Player_StateName_Type.正常移动, PC._FSM.currStateName);

        F_化形((int)TypeName_化形.化形_广智);
        // A 1000 hit without stagger is larger than the form's life, and it ends the form the same
        // way.
        PC.BeAttack(测试工具.F_攻击(1000, false));
        测试工具.F_运行(0.1f);
        Assert.Equal(Player_StateName_Type.正常移动, PC._FSM.currStateName);
    }

    [Fact]
    public void 未知化形立即退出但仍付法力()
    {
        // 101 has a skill row but is not a form.
        F_化形(101);
        // Even though the form never starts, mana is below the full 100 and the model is opaque
        // again.
        Assert.Equal(Player_StateName_Type.正常移动, PC._FSM.currStateName);
        Assert.True(PC._Data._Curr法力 < 100);
        Assert.Equal(1, PC._Data._Mono组件._SR_Model.color.a);
    }

    [Fact]
    public void 广智_连招_窗口_闪避大招()
    {
        F_化形((int)TypeName_化形.化形_广智);
        F_按键(KeyCode.J, 0.1f);
        Assert.Equal(TypeName_化形.轻攻击, 子状态);
        Assert.True(F_动画("攻击_1"));
        // A second J pressed inside the combo window moves the combo on to hit 2 instead of
        // restarting it.
        F_按键(KeyCode.J, 0.4f);
        Assert.True(F_动画("攻击_2"));
        // Past the window a press starts again at hit 1.
        测试工具.F_运行(1);
        Assert.Equal(TypeName_化形.正常移动, 子状态);
        F_按键(KeyCode.J, 0.1f);
        Assert.True(F_动画("攻击_1"));
        // A heavy press during the combo follows up with 突刺.
        数据._Curr神力 = 40;
        // 神力 is set to 40 before each heavy press, so every press starts from the same amount.
        F_按键(KeyCode.K, 0.5f);
        Assert.Equal(TypeName_化形.重攻击, 子状态);
        Assert.True(F_动画("突刺_0"));
        测试工具.F_运行(1.2f);
        // From 正常移动 the heavy key thrusts too, and the form comes back.
        Assert.Equal(TypeName_化形.正常移动, 子状态);
        数据._Curr神力 = 40;
        F_按键(KeyCode.K, 0.1f);
        Assert.True(F_动画("突刺_0"));
        测试工具.F_运行(1.2f);
        Assert.Equal(TypeName_化形.正常移动, 子状态);

        数据._Curr神力 = 40;
        // A full charge lets J pressed during the dodge play 大风车, and that spends the whole charge
        // down to 0.
        数据._Curr蓄力 = 数据._Max蓄力;
        F_按键(KeyCode.L, 0.05f);
        Assert.Equal(TypeName_化形.闪避, 子状态);
        F_按键(KeyCode.J, 0.05f);
        Assert.True(F_动画("大风车"));
        Assert.Equal(0, 数据._Curr蓄力);
        // Uncharged, the dodge has no follow-up.
        测试工具.F_运行(1);
        F_按键(KeyCode.L, 0.05f);
        F_按键(KeyCode.K, 0.05f);
        Assert.Equal(TypeName_化形.闪避, 子状态);
    }

    [Fact]
    public void 寅虎_格挡_连招_重击_闪避()
    {
        F_化形((int)TypeName_化形.化形_寅虎);
        // While Space is held the tiger is in 格挡. A staggering 50 hit then costs no life and keeps
        // the sub-state, and releasing the key returns to 正常移动.
        测试工具.F_按下(KeyCode.Space);
        测试工具.F_运行(0.1f);
        Assert.Equal(TypeName_化形.格挡, 子状态);
        float 生命 = 数据._Curr生命;
        PC.BeAttack(测试工具.F_攻击(50, true));
        Assert.Equal(生命, 数据._Curr生命);
        Assert.Equal(TypeName_化形.格挡, 子状态);
        测试工具.F_抬起(KeyCode.Space);
        测试工具.F_运行(0.1f);
        Assert.Equal(TypeName_化形.正常移动, 子状态);

        F_按键(KeyCode.J, 0.1f);
        Assert.True(F_动画("攻击_1"));
        测试工具.F_运行(1);
        F_按键(KeyCode.K, 0.1f);
        Assert.True(F_动画("扑击"));
        测试工具.F_运行(1);
        Assert.Equal(TypeName_化形.正常移动, 子状态);
        F_按键(KeyCode.L, 0.05f);
        Assert.Equal(TypeName_化形.闪避, 子状态);
        测试工具.F_运行(0.3f);
        Assert.Equal(TypeName_化形.正常移动, 子状态);
    }

    [Fact]
    public void 黄龙_连招_识破_空中龙车()
    {
        F_化形((int)TypeName_化形.化形_黄龙);
        F_按键(KeyCode.J, 0.1f);
        Assert.True(F_动画("Player_攻击_1"));
        // K pressed during the combo plays 识破. A staggering hit taken during it costs no life and
        // sets 蓄力 to 3.
        F_按键(KeyCode.K, 0.5f);
        Assert.Equal(TypeName_化形.重攻击, 子状态);
        Assert.True(F_动画("Player_识破"));
        float 生命 = 数据._Curr生命;
        PC.BeAttack(测试工具.F_攻击(50, true));
        Assert.Equal(生命, 数据._Curr生命);
        Assert.Equal(3, 数据._Curr蓄力);
        测试工具.F_运行(1.5f);

        数据._Curr神力 = 40;
        数据._Curr蓄力 = 10;
        // With 蓄力 at 10 and 神力 at 40, K starts the 空中龙车 chain, and a second K moves it on to the
        // dash-and-rise step.
        F_按键(KeyCode.K, 1.3f);
        Assert.True(F_动画("攻击_插刀磁暴_空中龙车_四连_1_起手"));
        F_按键(KeyCode.K, 0.4f);
        Assert.True(F_动画("攻击_插刀磁暴_空中龙车_四连_2_冲刺后升空"));
        // Once the chain has landed, hits land again.
        测试工具.F_运行(4f);
        Assert.Equal(TypeName_化形.正常移动, 子状态);
        生命 = 数据._Curr生命;
        PC.BeAttack(测试工具.F_攻击(10, false));
        Assert.True(数据._Curr生命 < 生命);
    }

    [Fact]
    public void 二郎神_连招_重击()
    {
        // The 二郎神 form runs the same light-then-heavy sequence, using animator state names with a
        // Player_ prefix.
        F_化形((int)TypeName_化形.化形_二郎神);
        F_按键(KeyCode.J, 0.1f);
        Assert.True(F_动画("Player_攻击_1"));
        测试工具.F_运行(1);
        F_按键(KeyCode.K, 0.1f);
        Assert.True(F_动画("Player_重攻击"));
        测试工具.F_运行(1);
        Assert.Equal(TypeName_化形.正常移动, 子状态);
    }

    [Fact]
    public void 化形受击_扣血_蓄力减伤_闪避免伤()
    {
        F_化形((int)TypeName_化形.化形_寅虎);
        float 生命 = 数据._Curr生命;
        // A 20 hit without stagger costs exactly 20 and does not interrupt 正常移动.
        PC.BeAttack(测试工具.F_攻击(20, false));
        Assert.Equal(生命 - 20, 数据._Curr生命);
        Assert.Equal(TypeName_化形.正常移动, 子状态);

        F_按键(KeyCode.K, 0.1f);
        PC.BeAttack(测试工具.F_攻击(20, true));
        // During the heavy attack a staggering 20 hit costs only 10 more (生命 − 30 against 生命 − 20)
        // and does not interrupt 重攻击.
        Assert.Equal(生命 - 30, 数据._Curr生命);
        Assert.Equal(TypeName_化形.重攻击, 子状态);
        测试工具.F_运行(1);

        F_按键(KeyCode.L, 0.05f);
        PC.BeAttack(测试工具.F_攻击(20, true));
        // During the dodge a staggering hit costs nothing.
        Assert.Equal(生命 - 30, 数据._Curr生命);

        测试工具.F_运行(0.5f);
        // Once the dodge has ended, a staggering hit moves the form into 受击, which lasts no more
        // than 0.5 s.
        PC.BeAttack(测试工具.F_攻击(20, true));
        Assert.Equal(TypeName_化形.受击, 子状态);
        测试工具.F_运行(0.5f);
        Assert.Equal(TypeName_化形.正常移动, 子状态);
    }
}
