using System;
using UnityEngine;
using BELTELIO;

/// <summary>
/// What the UI manager holds: the in-game screen.
/// </summary>
public class UIManagerData
{
    public UI_InGame _UI_InGame;
}

/// <summary>
/// Builds the in-game screen and hands out its bars, dialogue and victory panels.
/// </summary>
public class UIManager : BELTELIO_MonoSingleton<UIManager>
{
    public UIManagerData _Data = new UIManagerData();

    protected override void Awake()
    {
        base.Awake();
        _Data._UI_InGame = Instantiate(Prefab_UI_InGame.F_创建()).GetComponent<UI_InGame>();
        _Data._UI_InGame.F_隐藏所有子面板();
        _Data._UI_InGame._InGame_Main._可见性 = true;
    }

    #region 血条
    public ItemUI_BossHP F_Get_ItemUI_BossHP()
    {
        return _Data._UI_InGame.F_Get_ItemUI_BossHP();
    }

    public T F_Get_ItemUI_BossHP<T>(T prefab) where T : ItemUI_BossHP
    {
        return _Data._UI_InGame.F_Get_ItemUI_BossHP(prefab);
    }
    #endregion

    #region 对话与得胜
    /// <summary>
    /// Shows the dialogue's lines (fetching them marks it seen) and calls back once when it closes.
    /// </summary>
    public void F_触发对话(Enum_对话 对话, Action 回调)
    {
        _Data._UI_InGame._UI_InGame_对话.F_显示(MyDataManager.Instance.F_Get_对话(对话), 回调);
    }

    /// <summary>
    /// Shows the victory panel and calls back once when it closes.
    /// </summary>
    public void F_显示得胜(Enum_Enemy enemy, Action 回调)
    {
        _Data._UI_InGame._UI_InGame_得胜.F_显示(enemy, 回调);
    }
    #endregion
}
