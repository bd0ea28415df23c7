/*
 * Builds the UI_InGame prefab in code. Each panel gets its component and a CanvasGroup through
 * F_面板. Private prefab fields on UI_InGame are filled by reflection. The main panel gets its
 * anchor children, parts that start hidden, the 化形 bar and one item slot per ID. The other panels
 * are created as children of the root and linked to UI_InGame. No art is assigned, only the object
 * and component structure.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the in-game screen prefab: UI_InGame with its eight panels, the containers, the item bar
/// and the item prefabs it hands out (blank art).
/// </summary>
public static class Prefab_UI_InGame
{
    /// <summary>
    /// Slot IDs in bar order. Each slot is named "物品_" + ID.
    /// </summary>
    static readonly int[] _物品ID = { 102, 103, 104, 105, 6001, 1001, 1002, 1003 };

    public static GameObject F_创建()
    {
        var root = Prefab工具.F_创建预制体("UI_InGame");
        var ui = F_面板<UI_InGame>(root);
        // These fields are set by their exact field names. A misspelled name makes GetField return
        // null, and setting it then throws.
        F_设字段(ui, "_ItemUI_EnemyHP_Prefab", F_创建_ItemUI_EnemyHP<ItemUI_EnemyHP>());
        F_设字段(ui, "_ItemUI_EnemyHP_带盾_Prefab", F_创建_ItemUI_EnemyHP<ItemUI_EnemyHP_带盾>());
        F_设字段(ui, "_ItemUI_BossHP_Prefab", F_创建_ItemUI_BossHP<ItemUI_BossHP>());
        // These prefabs carry only their component, with no children or CanvasGroup.
        F_设字段(ui, "_ItemUI_交互", Prefab工具.F_创建预制体("ItemUI_交互").AddComponent<ItemUI_交互>());
        F_设字段(ui, "_ItemUI_出租云", Prefab工具.F_创建预制体("ItemUI_出租云").AddComponent<ItemUI_出租云>());
        var 文本 = Prefab工具.F_创建预制体("ItemUI_文本").AddComponent<ItemUI_文本>();
        // The Text sits on the same object as ItemUI_文本 and is linked to it.
        文本._Text = 文本.gameObject.AddComponent<Text>();
        F_设字段(ui, "_ItemUI_文本", 文本);

        var main = F_面板<UI_InGame_Main>(Prefab工具.F_子物体(root, "InGame_Main"));
        var go = main.gameObject;
        main._RectBasePos_ItemUI_EnemyHP = Prefab工具.F_子物体(go, "RectBasePos_ItemUI_EnemyHP").transform;
        main._RectBasePos_ItemUI_EnemyHP_Boss = Prefab工具.F_子物体(go, "RectBasePos_ItemUI_EnemyHP_Boss").transform;
        main._RectBasePos_Tips = Prefab工具.F_子物体(go, "RectBasePos_Tips").transform;
        main._MyBtn_跳跃 = Prefab工具.F_子组件<MyBtn>(go, "MyBtn_跳跃");
        // The jump button, the low-health overlay and the 化形 bar below are all built inactive.
        main._MyBtn_跳跃.gameObject.SetActive(false);
        main._GO_生命过低 = Prefab工具.F_子物体(go, "生命过低");
        main._GO_生命过低.SetActive(false);

        main._GO_化形UI = Prefab工具.F_子物体(go, "化形UI");
        main._Text_化形名 = Prefab工具.F_子组件<Text>(main._GO_化形UI, "化形名");
        main._Img_化形_生命 = Prefab工具.F_子组件<Image>(main._GO_化形UI, "生命");
        main._Img_化形_神力 = Prefab工具.F_子组件<Image>(main._GO_化形UI, "神力");
        main._Img_化形_蓄力 = Prefab工具.F_子组件<Image>(main._GO_化形UI, "蓄力");
        main._GO_化形UI.SetActive(false);

        var 物品栏 = Prefab工具.F_子物体(go, "物品栏");
        // Slots are added in array order, so index i in _List_物品栏 holds _物品ID[i]. Each slot gets
        // an 图标 child and a 数量 child.
        foreach (int id in _物品ID)
        {
            var 物品 = Prefab工具.F_子组件<InGame_物品栏_物品>(物品栏, "物品_" + id);
            物品._物品ID = id;
            Prefab工具.F_子组件<Image>(物品.gameObject, "图标");
            Prefab工具.F_子组件<Text>(物品.gameObject, "数量");
            main._List_物品栏.Add(物品);
        }

        // Each panel is a child of the root and gets its own CanvasGroup through F_面板.
        ui._InGame_Pause = F_面板<UI_InGame_Pause>(Prefab工具.F_子物体(root, "InGame_Pause"));
        ui._InGame_遮罩 = F_面板<UI_遮罩>(Prefab工具.F_子物体(root, "InGame_遮罩"));
        ui._UI_InGame_得胜 = F_面板<UI_InGame_得胜>(Prefab工具.F_子物体(root, "UI_InGame_得胜"));
        // The 得胜 and 对话 panels show their text through a Text component on the panel object
        // itself.
        ui._UI_InGame_得胜._Text_得胜 = ui._UI_InGame_得胜.gameObject.AddComponent<Text>();
        ui._UI_InGame_对话 = F_面板<UI_InGame_对话>(Prefab工具.F_子物体(root, "UI_InGame_对话"));
        ui._UI_InGame_对话._Text_对话 = ui._UI_InGame_对话.gameObject.AddComponent<Text>();
        ui._UI_InGame_Tips = F_面板<UI_InGame_Tips>(Prefab工具.F_子物体(root, "UI_InGame_Tips"));
        ui._UI_InGame_章节提示 = F_面板<UI_InGame_章节提示>(Prefab工具.F_子物体(root, "UI_InGame_章节提示"));
        ui._UI_InGame_获得丹药提示 = F_面板<UI_InGame_获得道具提示>(Prefab工具.F_子物体(root, "UI_InGame_获得道具提示"));
        ui._InGame_Main = main;
        return root;
    }

    /// <summary>
    /// A boss bar prefab (name, health and, for the 二郎神 bar, shield images).
    /// </summary>
    public static T F_创建_ItemUI_BossHP<T>() where T : ItemUI_BossHP
    {
        // The boss bar is built through F_面板, so it gets a CanvasGroup. Enemy bars (below) add
        // only their component.
        var bar = F_面板<T>(Prefab工具.F_创建预制体(typeof(T).Name));
        bar._Img_HP = Prefab工具.F_子组件<Image>(bar.gameObject, "HP");
        bar._Text_名字 = Prefab工具.F_子组件<Text>(bar.gameObject, "名字");
        // This checks the actual type, so only the 二郎神 bar gets the extra 盾 image. The method is
        // public so boss prefabs can build their own bar.
        if (bar is ItemUI_BossHP_二郎神 二郎神)
        {
            二郎神._Img_盾 = Prefab工具.F_子组件<Image>(bar.gameObject, "盾");
        }
        return bar;
    }

    static T F_创建_ItemUI_EnemyHP<T>() where T : ItemUI_EnemyHP
    {
        var bar = Prefab工具.F_创建预制体(typeof(T).Name).AddComponent<T>();
        bar._Img_HP = Prefab工具.F_子组件<Image>(bar.gameObject, "HP");
        return bar;
    }

    static T F_面板<T>(GameObject go) where T : UIBase
    {
        var 面板 = go.AddComponent<T>();
        // UIBase._CG is set here for every panel built by this class.
        面板._CG = go.AddComponent<CanvasGroup>();
        return 面板;
    }

    /// <summary>
    /// Sets a serialized private field, as the inspector would.
    /// </summary>
    static void F_设字段(object obj, string 名字, object 值)
    {
        // Public and non-public instance fields are searched, but static fields are not.
        obj.GetType().GetField(名字, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(obj, 值);
    }
}
