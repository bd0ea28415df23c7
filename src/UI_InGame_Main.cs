using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main in-game panel: item containers, the jump button, the item bar and the form bars, which
/// listen to the player's events.
/// </summary>
public class UI_InGame_Main : UIBase
{
    #region 字段
    [Header("容器")]
    public Transform _RectBasePos_ItemUI_EnemyHP;
    public Transform _RectBasePos_ItemUI_EnemyHP_Boss;
    public Transform _RectBasePos_Tips;

    public MyBtn _MyBtn_跳跃;
    public List<InGame_物品栏_物品> _List_物品栏 = new List<InGame_物品栏_物品>();

    [Header("化形")]
    public GameObject _GO_化形UI;
    public Text _Text_化形名;
    public Image _Img_化形_生命;
    public Image _Img_化形_神力;
    public Image _Img_化形_蓄力;

    public GameObject _GO_生命过低;
    #endregion

    #region 事件
    void OnEnable()
    {
        EventArgs_Player_化形_生命_Change._事件 += F_On生命;
        EventArgs_Player_化形_神力_Change._事件 += F_On神力;
        EventArgs_Player_化形_蓄力_Change._事件 += F_On蓄力;
        EventArgs_Player状态提示_生命过低._事件 += F_On生命过低;
        EventArgs_Player状态提示._事件 += F_On提示;
    }

    void OnDisable()
    {
        EventArgs_Player_化形_生命_Change._事件 -= F_On生命;
        EventArgs_Player_化形_神力_Change._事件 -= F_On神力;
        EventArgs_Player_化形_蓄力_Change._事件 -= F_On蓄力;
        EventArgs_Player状态提示_生命过低._事件 -= F_On生命过低;
        EventArgs_Player状态提示._事件 -= F_On提示;
    }

    void F_On生命(EventArgs_Player_化形_生命_Change e) => F_设置条(_Img_化形_生命, e._Curr, e._Max);
    void F_On神力(EventArgs_Player_化形_神力_Change e) => F_设置条(_Img_化形_神力, e._Curr, e._Max);
    void F_On蓄力(EventArgs_Player_化形_蓄力_Change e) => F_设置条(_Img_化形_蓄力, e._Curr, e._Max);
    void F_On生命过低(bool 过低) => _GO_生命过低.SetActive(过低);

    /// <summary>
    /// The tip shows as a text item at the player's tips point.
    /// </summary>
    void F_On提示(string 提示, Transform tipsUI)
    {
        GetComponentInParent<UI_InGame>().F_Get_ItemUI_文本().F_显示(提示, tipsUI.position);
    }

    static void F_设置条(Image img, float curr, float max)
    {
        img.fillAmount = max > 0 ? curr / max : 0;
    }
    #endregion

    #region 方法
    /// <summary>
    /// Refreshes the item bar from the save.
    /// </summary>
    public void F_设置技能的显示()
    {
        foreach (var 物品 in _List_物品栏)
        {
            物品.F_SetUI();
        }
    }

    public void F_开启化形UI(int id)
    {
        _Text_化形名.text = ((TypeName_化形)id).ToString();
        _GO_化形UI.SetActive(true);
    }

    public void F_关闭化形UI()
    {
        _GO_化形UI.SetActive(false);
        _MyBtn_跳跃.gameObject.SetActive(false);
    }
    #endregion
}
