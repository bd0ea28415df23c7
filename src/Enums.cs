/// <summary>
/// Keys of the enemy state machine.
/// </summary>
public enum EnemyStateName_Type
{
    空,
    站立,
    散步,
    追击,
    攻击,
    僵直,
    死亡,
}

/// <summary>
/// Dialogue IDs; NULL means no dialogue.
/// </summary>
public enum Enum_对话
{
    NULL = 0,
    不能前置对话 = 1001,
    二郎神_战斗前对话 = 1002,
    二郎神_战斗后对话 = 1003,
    火山哥哥_战斗前对话 = 1004,
    火山哥哥_战斗后对话 = 1005,
    四大天王_战斗前对话 = 1006,
    四大天王_战斗后对话 = 1007,
}

/// <summary>
/// Enemy IDs: rows of the enemy base-stat table.
/// </summary>
public enum Enum_Enemy
{
    不能 = 20101,
    二郎神 = 20301,
    二郎神_护盾 = 20302,
    邪恶红发人 = 20401,
    黑熊精 = 20501,
    四大天王 = 20710,
    增长天王 = 20711,
    广目天王 = 20712,
    多闻天王 = 20713,
    持国天王 = 20714,
}

/// <summary>
/// Sides of a fight.
/// </summary>
public enum Enum_阵营ID
{
    玩家 = 1,
    敌人 = 2,
}

/// <summary>
/// Transformation sub-state keys and form IDs.
/// </summary>
public enum TypeName_化形
{
    正常移动 = 1,
    轻攻击 = 2,
    重攻击 = 3,
    受击 = 4,
    闪避 = 5,
    格挡 = 6,
    化形_广智 = 2001,
    化形_寅虎 = 2002,
    化形_黄龙 = 2003,
    化形_二郎神 = 2004,
}

/// <summary>
/// Level-buff IDs of the player.
/// </summary>
public enum TypeName_Player
{
    化形冷却缩短 = 2101,
    化形持续时间 = 2102,
    变身强度提高 = 2103,
}

/// <summary>
/// Heavy-attack option while transformed.
/// </summary>
public enum Enum_化形_重攻击
{
    普通,
    大风车,
    撑杆跳,
    识破,
    单手突刺,
    空中龙车,
}

/// <summary>
/// Keys of the player state machine.
/// </summary>
public enum Player_StateName_Type
{
    正常移动,
    跳跃,
    轻棍1,
    轻棍2,
    轻棍3,
    轻棍4,
    蓄力,
    翻滚,
    完美闪避,
    破棍式,
    斩棍式,
    棍花,
    喝酒,
    打坐,
    受击,
    死亡,
    爆竹,
    定身术,
    出租云,
    聚形散气,
    猴子猴孙,
    化形,
    精魄,
    AK,
    坦克,
    打飞机,
    马楼跳跳跳,
}

/// <summary>
/// Layer numbers and masks of the project settings.
/// </summary>
public static class GameData
{
    public enum LayerName
    {
        玩家 = 3,
        Enemy = 6,
        物理攻击 = 10,
        墙体 = 12,
        无碰撞 = 15,
    }

    public enum LayerMask
    {
        墙体物理 = 1 << LayerName.墙体,
    }
}
