/*
 * Acts as an obstacle or peach on the course that reacts when the player's collider enters its
 * trigger. A peach plays a pot-breaking sound and reports the pickup to the controller passed to
 * F_Init. Anything else plays an impact sound, shakes the camera and reports the hit to both that
 * controller and the player controller. In both cases the object then deactivates itself. If
 * F_Init has not been called, the controller reports are skipped.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using BELTELIO;
using UnityEngine;

public class PlayerState_马楼划龙舟_老猴子换船_障碍物 : MonoBehaviour
{
    [SerializeField] protected Collider2D    _Co2D;
    public                     bool         _是桃子;
    private                    C_马楼划龙舟 _C_马楼划龙舟;

    private void OnEnable()
    {
        // Each activation starts with an empty set of targets hit during that activation.
        _Hash_本次受击人员.Clear();
    }

    public void F_Init(C_马楼划龙舟 马楼划龙舟)
    {
        _C_马楼划龙舟 = 马楼划龙舟;
    }

    protected virtual void OnTriggerEnter2D(Collider2D collision)
    {
        // The Player tag and the 玩家 layer must both match. Either one alone is ignored.
        if (collision.CompareTag("Player") && collision.gameObject.layer == (int)GameData.LayerName.玩家)
        {
            if (_是桃子)
            {
                AudioManager.Instance.F_Play_SFX_打碎罐子();
                _C_马楼划龙舟?.F_碰到桃子();
            }
            else
            {
                AudioManager.Instance.F_Play_SFX_撞击();
                CameraController.Instance.F_屏幕震动(0.5f, 0.1f, 10, true);
                _C_马楼划龙舟?.F_碰到障碍();
                GameManager.Instance._PC.F_马楼划龙舟_发生撞击();
            }

            // Deactivating stops further trigger callbacks, so one object reacts at most once per
            // activation.
            gameObject.SetActive(false);
        }
    }

    #region 顺劈版攻击判断

    public int                                           _阵营     = (int)Enum_阵营ID.敌人;
    public float                                         _伤害     = 20;
    public float                                         _击退力度  = 20;
    public event Action                                  _攻击命中回调 = ( ) => { };
    /// <summary>
    /// This is initialised inline because OnEnable clears it.
    /// </summary>
    protected    HashSet<IBeAttack>                      _Hash_本次受击人员 = new HashSet<IBeAttack>();

    #endregion
}
