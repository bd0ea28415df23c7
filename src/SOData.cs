using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Enemy tables: base stats and moves.
/// </summary>
public class SOData_Enemy
{
    public List<DataInfo_Enemy基础数值> _List_基础数值 = new List<DataInfo_Enemy基础数值>();
    public List<DataInfo_Enemy招式数值> _List_招式数值 = new List<DataInfo_Enemy招式数值>();

    public DataInfo_Enemy基础数值 F_基础数值(int id)
    {
        return F_查找(_List_基础数值.Find(x => x._ID == id), id);
    }

    public DataInfo_Enemy招式数值 F_招式数值(int id)
    {
        return F_查找(_List_招式数值.Find(x => x._ID == id), id);
    }

    /// <summary>
    /// Logs a missing row.
    /// </summary>
    public static T F_查找<T>(T 行, int id) where T : class
    {
        if (行 == null)
        {
            Debug.LogError("数据表缺少ID " + id);
        }
        return 行;
    }
}

/// <summary>
/// Item table.
/// </summary>
public class SOData_Prop
{
    public List<DataInfo_Prop> _List_道具 = new List<DataInfo_Prop>();

    public DataInfo_Prop F_Porp_ID_Get_Info(int id)
    {
        return SOData_Enemy.F_查找(_List_道具.Find(x => x._ID == id), id);
    }
}

/// <summary>
/// Player constants.
/// </summary>
public class SOData_Player
{
    public float 翻滚速度;
}

/// <summary>
/// Save data: playthrough, experience, form, suit, unlocks, item counts, beaten bosses and dialogues had.
/// </summary>
public class Data_SL
{
    public int _周目 = 1;
    public float _经验;
    public int _当前使用变身;
    public int _当前使用套装;
    public bool _解锁_AK;
    public bool _解锁_坦克;
    public int _道具_102;
    public int _道具_103;
    public int _道具_104;
    public int _道具_105;
    public int _道具_6001;
    public bool _获得醒酒石;
    public bool _获得金片;
    public bool _获得石之厉;
    public List<int> _List_已击败Boss = new List<int>();
    public List<int> _List_已触发对话 = new List<int>();
}
