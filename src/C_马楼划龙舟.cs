using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The boat race: seats the player in the boat, hands its obstacles and peaches this race, counts peaches and crashes.
/// </summary>
public class C_马楼划龙舟 : MonoBehaviour
{
    #region Fields
    public List<PlayerState_马楼划龙舟_老猴子换船_障碍物> _List_障碍物 = new List<PlayerState_马楼划龙舟_老猴子换船_障碍物>();
    public int _桃子数;
    public int _撞击数;
    #endregion

    private void Start()
    {
        foreach (var item in _List_障碍物)
        {
            item.F_Init(this);
        }
    }

    /// <summary>The boat stays shown while the race runs, though the player's states hide it on entering.</summary>
    private void LateUpdate()
    {
        var 船 = GameManager.Instance._PC._Data._Mono组件._GO_老猴子换船;
        if (!船.gameObject.activeSelf)
        {
            船.F_设置背上角色装扮();
            船.gameObject.SetActive(true);
        }
    }

    public void F_碰到桃子()
    {
        _桃子数++;
        Debug.Log($"划龙舟>>桃子 {_桃子数}");
    }

    public void F_碰到障碍()
    {
        _撞击数++;
        Debug.Log($"划龙舟>>撞击 {_撞击数}");
    }
}
