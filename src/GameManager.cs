using UnityEngine;
using BELTELIO;

/// <summary>
/// Holds the player, inits the level's boss spawners, grants experience and respawns the player.
/// </summary>
public class GameManager : BELTELIO_MonoSingleton<GameManager>
{
    #region 字段
    public static bool _10倍移速;
    public static bool _CanPlay = true;

    public PlayerController _PC;
    public Vector3 _玩家出生点;
    #endregion

    #region 方法
    public void F_设置玩家(PlayerController pc, Vector3 出生点)
    {
        _PC = pc;
        _玩家出生点 = 出生点;
    }

    /// <summary>
    /// Calls Init on every IBoss生成器 of the level.
    /// </summary>
    public void F_初始化关卡()
    {
        foreach (var mono in FindObjectsOfType<MonoBehaviour>())
        {
            if (mono is IBoss生成器 生成器)
            {
                生成器.Init();
            }
        }
    }

    public void F_获得经验(float exp)
    {
        MyDataManager.Instance._Data_SL._经验 += exp;
    }

    /// <summary>
    /// Puts the player back at its start with full attributes and switches it at once to 正常移动,
    /// so the death state's OnExit runs inside this call.
    /// </summary>
    public void F_重生()
    {
        _PC.transform.position = _玩家出生点;
        _PC._Data.F_初始化属性(true);
        _CanPlay = true;
        _PC.ChangeToState(Player_StateName_Type.正常移动);
    }
    #endregion
}
