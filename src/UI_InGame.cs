/*
 * Root in-game UI panel built on UIBase. It holds the in-game sub-panels and the prefabs for
 * per-entity widgets. F_隐藏所有子面板 sets _可见性 to false on all eight sub-panels, and F_隐藏 hides the
 * root through its CanvasGroup _CG. Each F_Get_ method instantiates a prefab under an anchor
 * RectTransform taken from _InGame_Main and calls F_Init on the copy, so _InGame_Main and its
 * anchors must be assigned before any of them is called.
 */
using DG.Tweening;
using BELTELIO;
using BELTELIO.EventHub;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

/// <summary>
/// 本脚本是"UI_InGame"界面的脚本.
/// 负责 "UI_InGame"界面的操作逻辑(start,update...).
/// </summary>
public class UI_InGame : UIBase
{
    [Header("预制体")]
    [SerializeField] ItemUI_EnemyHP _ItemUI_EnemyHP_Prefab;
    [SerializeField] ItemUI_EnemyHP_带盾 _ItemUI_EnemyHP_带盾_Prefab;
    [SerializeField] ItemUI_BossHP _ItemUI_BossHP_Prefab;
    [SerializeField] ItemUI_交互 _ItemUI_交互;
    [SerializeField] ItemUI_文本 _ItemUI_文本;
    [SerializeField] ItemUI_出租云 _ItemUI_出租云;

    [Header("面板")]
    public UI_InGame_Main _InGame_Main;
    public UI_InGame_Pause _InGame_Pause;
    public UI_遮罩 _InGame_遮罩;
    public UI_InGame_得胜 _UI_InGame_得胜;
    public UI_InGame_对话 _UI_InGame_对话;
    public UI_InGame_Tips _UI_InGame_Tips;
    public UI_InGame_章节提示 _UI_InGame_章节提示;
    public UI_InGame_获得道具提示 _UI_InGame_获得丹药提示;
    public void F_隐藏所有子面板()
    {
        _InGame_遮罩._可见性 = false;
        _InGame_Main._可见性 = false;
        _InGame_Pause._可见性 = false;
        _UI_InGame_得胜._可见性 = false;
        _UI_InGame_对话._可见性 = false;
        _UI_InGame_Tips._可见性 = false;
        _UI_InGame_章节提示._可见性 = false;
        _UI_InGame_获得丹药提示._可见性 = false;

    }
    /// <summary>
    /// Only alpha and raycast blocking change; the GameObject stays active, so its components keep
    /// running while it is hidden.
    /// </summary>
    public void F_隐藏()
    {
        _CG.alpha = 0;
        _CG.blocksRaycasts = false;
    }
    /// <summary>
    /// Passes the call straight through to the main panel.
    /// </summary>
    public void F_设置技能的显示()
    { _InGame_Main.F_设置技能的显示(); }

    #region 获得各种Item
    public ItemUI_EnemyHP F_Get_ItemUI_EnemyHP()
    {
        return Instantiate(_ItemUI_EnemyHP_Prefab,
            _InGame_Main._RectBasePos_ItemUI_EnemyHP).F_Init();
    }
    /// <summary>
    /// Uses the same anchor as the ordinary enemy HP bar, so shielded and unshielded bars share one
    /// parent.
    /// </summary>
    public ItemUI_EnemyHP_带盾 F_Get_ItemUI_EnemyHP_带盾()
    {
        return (ItemUI_EnemyHP_带盾)Instantiate(_ItemUI_EnemyHP_带盾_Prefab
            , _InGame_Main._RectBasePos_ItemUI_EnemyHP)
            .F_Init();
    }
    public ItemUI_BossHP F_Get_ItemUI_BossHP()
    {
        return Instantiate(_ItemUI_BossHP_Prefab,
            _InGame_Main._RectBasePos_ItemUI_EnemyHP_Boss).F_Init();
    }

    /// <summary>
    /// Lets a caller pass a specific Boss HP prefab of type T. It returns the new instance itself
    /// rather than what F_Init returns, so the result keeps type T.
    /// </summary>
    public T F_Get_ItemUI_BossHP<T>(T bossHP_Prefab) where T : ItemUI_BossHP
    {
        var item = Instantiate(bossHP_Prefab,
        _InGame_Main._RectBasePos_ItemUI_EnemyHP_Boss);

        item.F_Init();
        return item;
    }

    /// <summary>
    /// The interaction, text and cloud widgets all go under the shared _RectBasePos_Tips anchor.
    /// </summary>
    public ItemUI_交互 F_Get_ItemUI_交互()
    {
        return Instantiate(_ItemUI_交互,
            _InGame_Main._RectBasePos_Tips).F_Init();
    }
    public ItemUI_文本 F_Get_ItemUI_文本()
    {
        return Instantiate(_ItemUI_文本,
            _InGame_Main._RectBasePos_Tips).F_Init();
    }
    public ItemUI_出租云 F_Get_ItemUI_出租云()
    {
        return Instantiate(_ItemUI_出租云,
            _InGame_Main._RectBasePos_Tips).F_Init();
    }
    #endregion
}
