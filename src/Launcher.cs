using UnityEngine;
using BELTELIO;

/// <summary>
/// The game's start: brings up the managers, the HUD, the camera and the player, then inits the level.
/// </summary>
public class Launcher : MonoBehaviour
{
    #region 镜头
    public static Vector2 _镜头偏移 = new Vector2(0, 2f);
    public static float _镜头默认大小 = 8f;
    #endregion

    void Awake()
    {
        GameManager._CanPlay = true;
        GameManager._10倍移速 = false;

        // Reading each Instance brings that manager up.
        _ = MyDataManager.Instance;
        var uiManager = UIManager.Instance;
        _ = AudioManager.Instance;
        var cameraController = CameraController.Instance;

        Vector3 出生点 = GameObject.Find("玩家出生点").transform.position;
        var pc = Instantiate(Prefab_玩家.F_创建(), 出生点, Quaternion.identity).GetComponent<PlayerController>();
        GameManager.Instance.F_设置玩家(pc, 出生点);
        cameraController.transform.position = 出生点;

        uiManager._Data._UI_InGame.F_设置技能的显示();
        GameManager.Instance.F_初始化关卡();
    }
}
