/*
 * Tests the in-game UI, dialogue, the item bar and the camera in level 不能, booted through
 * 测试工具.F_启动. Tests read UI objects through UIManager and F_界面 and drive them with keys and frames.
 * They assert on CanvasGroup alpha and raycast blocking, text contents, parents and camera
 * transforms.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The start, the in-game screen, dialogue, victory, the item bar and the camera.
/// </summary>
public class 界面测试
{
    static UI_InGame F_界面() => UIManager.Instance._Data._UI_InGame;

    [Fact]
    public void 启动_带起管理器界面镜头和玩家()
    {
        测试工具.F_启动("不能");
        测试工具.F_运行(0.1f);

        var pc = GameManager.Instance._PC;
        // After the boot: spawn at (0,1), the main panel shown with alpha 1, pause hidden, the
        // camera at default size over the player's x, a boss present, and the first item reading
        // "金疮药 X 3".
        Assert.Equal(new Vector3(0, 1), GameManager.Instance._玩家出生点);
        Assert.InRange(pc.transform.position.x, -0.1f, 0.1f);
        Assert.Equal(1f, F_界面()._InGame_Main._CG.alpha);
        Assert.Equal(0f, F_界面()._InGame_Pause._CG.alpha);
        Assert.Equal(Launcher._镜头默认大小, CameraController.Instance._Camera.orthographicSize);
        Assert.Equal(pc.transform.position.x, CameraController.Instance.transform.position.x, 3);
        Assert.NotEmpty(Object.FindObjectsOfType<EnemyAI_Boss>());
        Assert.Equal("金疮药 X 3", F_界面()._InGame_Main._List_物品栏[0].transform.GetChild(1).GetComponent<Text>().text);
    }

    [Fact]
    public void 界面_隐藏子面板_隐藏自身_物品放在容器下()
    {
        测试工具.F_启动("不能");
        var ui = F_界面();
        var main = ui._InGame_Main;

        // Each item UI the getters create must sit under its container on the main panel,
        // including a 二郎神 boss bar created from the prefab.
        Assert.Same(main._RectBasePos_ItemUI_EnemyHP, ui.F_Get_ItemUI_EnemyHP().transform.parent);
        Assert.Same(main._RectBasePos_ItemUI_EnemyHP, ui.F_Get_ItemUI_EnemyHP_带盾().transform.parent);
        Assert.Same(main._RectBasePos_ItemUI_EnemyHP_Boss, UIManager.Instance.F_Get_ItemUI_BossHP().transform.parent);
        var 二郎神 = UIManager.Instance.F_Get_ItemUI_BossHP(Prefab_UI_InGame.F_创建_ItemUI_BossHP<ItemUI_BossHP_二郎神>());
        Assert.Same(main._RectBasePos_ItemUI_EnemyHP_Boss, 二郎神.transform.parent);
        Assert.Same(main._RectBasePos_Tips, ui.F_Get_ItemUI_交互().transform.parent);
        Assert.Same(main._RectBasePos_Tips, ui.F_Get_ItemUI_文本().transform.parent);
        Assert.Same(main._RectBasePos_Tips, ui.F_Get_ItemUI_出租云().transform.parent);

        // Tips is made visible first so that hiding the sub-panels has a shown panel to act on.
        // Each of the eight panels must then be transparent and not block raycasts, while the
        // parent UI stays visible until F_隐藏.
        ui._UI_InGame_Tips._可见性 = true;
        ui.F_隐藏所有子面板();
        UIBase[] 面板 = { ui._InGame_Main, ui._InGame_Pause, ui._InGame_遮罩, ui._UI_InGame_得胜, ui._UI_InGame_对话, ui._UI_InGame_Tips, ui._UI_InGame_章节提示, ui._UI_InGame_获得丹药提示 };
        Assert.All(面板, p => Assert.False(p._CG.alpha > 0 || p._CG.blocksRaycasts));
        Assert.True(ui._可见性);

        ui.F_隐藏();
        Assert.Equal(0f, ui._CG.alpha);
        Assert.False(ui._CG.blocksRaycasts);
    }

    [Fact]
    public void 对话_逐句显示_按J关闭时回调一次并记为已触发()
    {
        测试工具.F_启动("不能");
        var 对话 = F_界面()._UI_InGame_对话;
        int 回调次数 = 0;

        // The dialogue is marked as triggered as soon as it starts. J moves on one line, and the
        // callback runs only when the dialogue closes, exactly once.
        Assert.False(MyDataManager.Instance.F_判断对话((int)Enum_对话.二郎神_战斗前对话));
        UIManager.Instance.F_触发对话(Enum_对话.二郎神_战斗前对话, () => 回调次数++);
        测试工具.F_运行(0.1f);
        Assert.True(对话._可见性);
        Assert.Equal("二郎神：你终究还是来了。", 对话._Text_对话.text);
        Assert.True(MyDataManager.Instance.F_判断对话((int)Enum_对话.二郎神_战斗前对话));

        测试工具.F_按键(KeyCode.J);
        测试工具.F_运行(0.1f);
        Assert.Equal("行者：来取我该取之物。", 对话._Text_对话.text);
        Assert.Equal(0, 回调次数);

        测试工具.F_按键(KeyCode.J);
        测试工具.F_运行(5);
        Assert.False(对话._可见性);
        Assert.Equal(1, 回调次数);
    }

    [Fact]
    public void 对话_不按键时每句时间到后关闭()
    {
        测试工具.F_启动("不能");
        int 回调次数 = 0;

        UIManager.Instance.F_触发对话(Enum_对话.二郎神_战斗后对话, () => 回调次数++);
        // With no key pressed this dialogue closes between 2.9 and 3.1 s, and only then is the
        // callback run.
        测试工具.F_运行(2.9f);
        Assert.Equal(0, 回调次数);
        测试工具.F_运行(0.2f);
        Assert.Equal(1, 回调次数);
        Assert.False(F_界面()._UI_InGame_对话._可见性);
    }

    /// <summary>
    /// The item's text is read from its second child, so this depends on the prefab's child order.
    /// </summary>
    static string F_文本(InGame_物品栏_物品 物品) => 物品.transform.GetChild(1).GetComponent<Text>().text;

    [Fact]
    public void 物品栏_按存档显示名字数量或显隐()
    {
        测试工具.F_启动("不能");
        var 存档 = MyDataManager.Instance._Data_SL;
        存档._道具_104 = 7;
        存档._道具_6001 = 0;
        存档._获得醒酒石 = true;
        存档._获得金片 = false;
        var 栏 = F_界面()._InGame_Main._List_物品栏;
        var 物品 = new System.Collections.Generic.Dictionary<int, InGame_物品栏_物品>();
        栏.ForEach(x => 物品[x._物品ID] = x);

        // The count rule differs by item: 104 still shows at 0, while 6001 is hidden at 0 and
        // shown at 5. Items 1001 and 1002 show only their name and follow the save flags.
        F_界面().F_设置技能的显示();
        Assert.Equal("凝神丹 X 7", F_文本(物品[104]));
        Assert.False(物品[6001].gameObject.activeSelf);
        Assert.True(物品[1001].gameObject.activeSelf);
        Assert.Equal("醒酒石", F_文本(物品[1001]));
        Assert.False(物品[1002].gameObject.activeSelf);

        存档._道具_104 = 0;
        存档._道具_6001 = 5;
        F_界面().F_设置技能的显示();
        Assert.True(物品[104].gameObject.activeSelf);
        Assert.Equal("凝神丹 X 0", F_文本(物品[104]));
        Assert.True(物品[6001].gameObject.activeSelf);
        Assert.Equal("灵韵 X 5", F_文本(物品[6001]));

        // An item ID that has only a table row, set on a freshly instantiated UI, keeps the item
        // hidden after F_SetUI.
        MyDataManager.Instance._SOData_Prop._List_道具.Add(new DataInfo_Prop { _ID = 106, _PorpName = "无名" });
        var 其他 = Object.Instantiate(Prefab_UI_InGame.F_创建()).GetComponent<UI_InGame>()._InGame_Main._List_物品栏[0];
        其他._物品ID = 106;
        其他.F_SetUI();
        Assert.False(其他.gameObject.activeSelf);
    }

    [Fact]
    public void 镜头_跟随_外部控制_补间_边界_缩放与震动后归位()
    {
        测试工具.F_启动("不能");
        var 镜头 = CameraController.Instance;
        var pc = GameManager.Instance._PC;
        pc.transform.position = new Vector3(10, 1);
        // The camera follows the player's x within 0.05 s, and it stops following while _由外部控制中 is
        // set.
        测试工具.F_运行(0.05f);
        Assert.Equal(10, 镜头.transform.position.x, 2);

        镜头._由外部控制中 = true;
        pc.transform.position = new Vector3(20, 1);
        测试工具.F_运行(0.1f);
        Assert.Equal(10, 镜头.transform.position.x, 2);

        镜头._由外部控制中 = false;
        // With a 1 s follow tween the camera is partway (12–18) after 0.5 s and at 20 after 1.1 s.
        镜头.F_设置补间跟随时间(1);
        测试工具.F_运行(0.5f);
        Assert.InRange(镜头.transform.position.x, 12, 18);
        测试工具.F_运行(0.6f);
        Assert.Equal(20, 镜头.transform.position.x, 2);

        镜头.F_DOOrthoSize_设置镜头大小(15, 0.75f);
        镜头.F_刷新边界(-1);
        镜头.F_屏幕震动(0.5f, perMag: 15);
        测试工具.F_运行(0.3f);
        Assert.InRange(镜头._Camera.orthographicSize, 8.5f, 14.5f);
        pc.transform.position = new Vector3(58, 1);
        测试工具.F_运行(0.6f);
        Assert.Equal(15, 镜头._Camera.orthographicSize, 3);
        // At size 15 the half-width at 16:9 is 15 × 16 / 9 ≈ 26.67. Clamping the right edge to 60
        // puts the camera at x ≈ 33.33 even with the player at 58.
        Assert.Equal(60 - 15 * 16f / 9f, 镜头.transform.position.x, 2);
        Vector3 本地 = 镜头._Camera.transform.localPosition;
        // After the shake ends, the camera's local position is back at x 0 and the launcher's y
        // offset.
        Assert.Equal(0, 本地.x, 3);
        Assert.Equal(Launcher._镜头偏移.y, 本地.y, 3);
    }
}
