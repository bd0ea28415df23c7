using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using BELTELIO;

/// <summary>
/// The game's tables and the save, loaded from the Data folder when first used and kept in memory.
/// </summary>
public class MyDataManager : BELTELIO_MonoSingleton<MyDataManager>
{
    /// <summary>
    /// Everything read from the Data folder.
    /// </summary>
    class C_数据
    {
        public SOData_Enemy _SOData_Enemy = new SOData_Enemy();
        public SOData_Prop _SOData_Prop = new SOData_Prop();
        public SOData_Player _SOData_Player;
        public Data_SL _Data_SL;
        public List<DataInfo_Player招式> _List_招式;
        public List<DataInfo_Player技能> _List_技能;
        public Dictionary<int, float> _Dict_等级加成;
        public Dictionary<string, float> _Dict_动画时长;
        public Dictionary<string, List<string>> _Dict_对话;
    }

    #region Fields
    static readonly JsonSerializerOptions _选项 = new JsonSerializerOptions { IncludeFields = true };
    C_数据 _数据;

    public SOData_Enemy _SOData_Enemy => F_数据()._SOData_Enemy;
    public SOData_Prop _SOData_Prop => F_数据()._SOData_Prop;
    public SOData_Player _SOData_Player => F_数据()._SOData_Player;
    public Data_SL _Data_SL => F_数据()._Data_SL;
    /// <summary>
    /// Clip lengths in seconds by clip name.
    /// </summary>
    public Dictionary<string, float> _Dict_动画时长 => F_数据()._Dict_动画时长;
    /// <summary>
    /// Stat factor of the playthrough: 1 on the first, +0.5 per later one.
    /// </summary>
    public float _周目加成 => 1 + (_Data_SL._周目 - 1) * 0.5f;
    #endregion

    #region Load
    C_数据 F_数据()
    {
        if (_数据 == null)
        {
            _数据 = new C_数据
            {
                _SOData_Player = F_读取<SOData_Player>("玩家常量"),
                _Data_SL = F_读取<Data_SL>("存档"),
                _List_招式 = F_读取<List<DataInfo_Player招式>>("玩家招式"),
                _List_技能 = F_读取<List<DataInfo_Player技能>>("玩家技能"),
                _Dict_等级加成 = F_读取<Dictionary<int, float>>("等级加成"),
                _Dict_动画时长 = F_读取<Dictionary<string, float>>("动画时长"),
                _Dict_对话 = F_读取<Dictionary<string, List<string>>>("对话"),
            };
            _数据._SOData_Enemy._List_基础数值 = F_读取<List<DataInfo_Enemy基础数值>>("敌人基础数值");
            _数据._SOData_Enemy._List_招式数值 = F_读取<List<DataInfo_Enemy招式数值>>("敌人招式");
            _数据._SOData_Prop._List_道具 = F_读取<List<DataInfo_Prop>>("道具");
        }
        return _数据;
    }

    static T F_读取<T>(string 表名)
    {
        string 路径 = Path.Combine(AppContext.BaseDirectory, "Data", 表名 + ".json");
        return JsonSerializer.Deserialize<T>(File.ReadAllText(路径), _选项);
    }
    #endregion

    #region Tables
    public static DataInfo_Player技能 F_Get_Player_技能(int id)
    {
        return SOData_Enemy.F_查找(Instance.F_数据()._List_技能.Find(x => x._ID == id), id);
    }

    public static DataInfo_Player招式 F_Get_Player_招式系数(int id)
    {
        return SOData_Enemy.F_查找(Instance.F_数据()._List_招式.Find(x => x._ID == id), id);
    }

    /// <summary>
    /// Level buff value; 0 when unset.
    /// </summary>
    public float F_Get_PlayerLevel_BuffVal(int id)
    {
        return F_数据()._Dict_等级加成.TryGetValue(id, out float 值) ? 值 : 0;
    }

    /// <summary>
    /// The lines of a dialogue; fetching them for display records the dialogue as had.
    /// </summary>
    public List<string> F_Get_对话(Enum_对话 对话)
    {
        if (!_Data_SL._List_已触发对话.Contains((int)对话))
        {
            _Data_SL._List_已触发对话.Add((int)对话);
        }
        return F_数据()._Dict_对话.TryGetValue(对话.ToString(), out var 台词) ? 台词 : new List<string>();
    }
    #endregion

    #region Save
    /// <summary>
    /// Whether the dialogue was already had.
    /// </summary>
    public bool F_判断对话(int id)
    {
        return _Data_SL._List_已触发对话.Contains(id);
    }

    public void F_击败Boss(int id)
    {
        if (!F_判断Boss是否已经击败(id))
        {
            _Data_SL._List_已击败Boss.Add(id);
        }
    }

    public bool F_判断Boss是否已经击败(int id)
    {
        return _Data_SL._List_已击败Boss.Contains(id);
    }
    #endregion
}
