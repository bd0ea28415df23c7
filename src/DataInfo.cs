using UnityEngine;

/// <summary>
/// One hit: damage, stagger, knockback and its kind.
/// </summary>
public class AttackInfo
{
    public float atk_生命;
    public float atk_阴阳;
    public float atk_僵直;
    public float atk_击退力度;
    public Vector2 atk_Pos;
    public bool atk_Is远程;
    public bool atk_Is地面;
    public bool atk_强破坏力;
    public bool atk_有僵直;
    public bool atk_可以被闪避;
    public bool atk_强制受击;
    public bool atk_是蓄力攻击;
}

/// <summary>
/// Row of the enemy move table.
/// </summary>
public class DataInfo_Enemy招式数值
{
    public int _ID;
    public float _伤害系数;
    public float _击退力度;
}

/// <summary>
/// Row of the enemy base-stat table.
/// </summary>
public class DataInfo_Enemy基础数值
{
    public int _ID;
    public float _生命值;
    public float _攻击力;
    public float _僵直时间;
    public float _站立时间_x;
    public float _站立时间_y;
    public float _追击时间_x;
    public float _追击时间_y;
}

/// <summary>
/// Row of the player move table.
/// </summary>
public class DataInfo_Player招式
{
    public int _ID;
    public float _伤害系数;
    public float _僵直伤害;
    public float _击退力度;
    public float _气力消耗;
    public float _棍势值;
}

/// <summary>
/// Row of the player skill table.
/// </summary>
public class DataInfo_Player技能
{
    public int _ID;
    public float _法力消耗;
    public float _冷却时间;
    public float _持续时间;
}

/// <summary>
/// Row of the item table.
/// </summary>
public class DataInfo_Prop
{
    public int _ID;
    public string _PorpName;
}
