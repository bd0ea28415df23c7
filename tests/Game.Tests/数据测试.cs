using System.Collections.Generic;
using BELTELIO;
using UnityEngine;
using Xunit;

/// <summary>
/// The BELTELIO framework and the game's data (issue 3).
/// </summary>
public class 数据测试
{
    class 记录状态 : BELTELIO_State<记录状态, List<string>>
    {
        public string _名字;
        public override void OnEnter() { _Data.Add(_名字 + "进入"); }
        public override void OnExit() { _Data.Add(_名字 + "退出"); }
    }

    [Fact]
    public void 状态机_先退出旧状态再进入新状态()
    {
        var 日志 = new List<string>();
        var fsm = new BELTELIO_FSM<int, 记录状态>();
        fsm.AddState(1, new 记录状态 { _名字 = "A" }.Init(日志));
        fsm.AddState(2, new 记录状态 { _名字 = "B" }.Init(日志));
        fsm.ChangeState(1);
        fsm.ChangeState(2);
        Assert.Equal(new[] { "A进入", "A退出", "B进入" }, 日志);
        Assert.Equal(2, fsm.currStateName);
    }

    [Fact]
    public void 状态机_没有的键不改变Boss的状态()
    {
        测试工具.F_启动("不能");
        测试工具.F_运行(0.5f);
        var boss = Object.FindObjectOfType<EnemyAI_Boss>();
        var 原状态 = boss._FSM.currState;
        var 原名字 = boss._FSM.currStateName;
        boss._FSM.ChangeState(EnemyStateName_Type.散步);
        Assert.Same(原状态, boss._FSM.currState);
        Assert.Equal(原名字, boss._FSM.currStateName);
    }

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
        Object.Destroy(销毁者);
        EngineHost.Run(2f);
        Assert.Equal(1, 次数);
        Assert.Equal(0, 已销毁次数);
    }

    [Fact]
    public void 数据表_代码读取的每个ID都有行()
    {
        EngineHost.Boot();
        var 数据 = MyDataManager.Instance;
        var 招式 = new List<int> { 1010, 1016, 2016 };
        // Each form's moves up to the last one its states read.
        var 末招 = new Dictionary<int, int> { { 2001, 6 }, { 2002, 4 }, { 2003, 8 }, { 2004, 4 } };
        for (int 形 = 2001; 形 <= 2004; 形++)
        {
            for (int n = 1; n <= 末招[形]; n++) { 招式.Add(形 * 100 + n); }
            招式.Add(形 * 100 + 50);
            招式.Add(形 * 100 + 51);
            Assert.NotNull(MyDataManager.F_Get_Player_技能(形));
        }
        招式.ForEach(id => Assert.NotNull(MyDataManager.F_Get_Player_招式系数(id)));
        Assert.NotNull(MyDataManager.F_Get_Player_技能(101));
        foreach (int id in new[] { 23001, 25008, 30002, 30006, 31001, 31002, 31003, 31004, 31005, 31006, 31007, 31008 })
        {
            Assert.NotNull(数据._SOData_Enemy.F_招式数值(id));
        }
        foreach (Enum_Enemy 敌人 in System.Enum.GetValues(typeof(Enum_Enemy)))
        {
            Assert.NotNull(数据._SOData_Enemy.F_基础数值((int)敌人));
        }
        foreach (int id in new[] { 102, 103, 104, 105, 6001, 1001, 1002, 1003 })
        {
            Assert.False(string.IsNullOrEmpty(数据._SOData_Prop.F_Porp_ID_Get_Info(id)._PorpName));
        }
        Assert.Equal(0f, 数据.F_Get_PlayerLevel_BuffVal(999));
        Assert.True(数据._Dict_动画时长["斩棍式"] > 0);
        Assert.True(数据._SOData_Player.翻滚速度 > 0);
        Assert.Equal(2001, 数据._Data_SL._当前使用变身);
        Assert.Equal(1f, 数据._周目加成);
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
            一个.F_Init(控制器, 0);
            Assert.Equal(数据._SOData_Enemy.F_基础数值((int)一个._EnemyID)._生命值 * 1.5f, 一个._MaxHP);
        }
    }
}
