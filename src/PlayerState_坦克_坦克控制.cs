/*
 * Drives the tank's animator and weapon. It switches the ram hit detector on and off, fires a
 * shot, picks the rider's animator controller from the saved suit, and feeds movement speed to the
 * animator.
 */
using DG.Tweening;
using BELTELIO;
using UnityEngine;

public class PlayerState_坦克_坦克控制 : MonoBehaviour
{
    #region 控制
    public Animator _Ani;
    public RuntimeAnimatorController _AniC_马楼, _AniC_大圣;

    public C_攻击判断 _C_攻击判断;

    public GameObject _GO_枪焰;
    public Transform _Tsf_枪焰;
    public GameObject _CO_爆炸伤害范围;
    public Transform _Tsf_枪口;




    /// <summary>
    /// 坦克Ani伸缩时是否进行冲撞判定
    /// </summary>
    /// <param name="是开启"></param>
    public void F_开启或关闭冲撞检测(bool 是开启)
    {
        // The ram check works by enabling or disabling the whole hit-detector GameObject.
        _C_攻击判断.gameObject.SetActive(是开启);
    }

    public void F_开火()
    {
        _Ani.Play("开火", 0, 0);
        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_爆炸1();
        var 枪焰 = Instantiate(_GO_枪焰, _Tsf_枪焰.position, Quaternion.identity);
        // Copying the tank's world scale onto the muzzle flash mirrors it when the tank faces
        // left.
        枪焰.transform.localScale = transform.lossyScale;

        // A 1×1 box sweeps up to 50 units from the muzzle, horizontally on the side given by the
        // sign of lossyScale.x. The first Enemy, 障碍 or Wall collider stops it.
        RaycastHit2D rhResult = Physics2D.BoxCast(_Tsf_枪口.position, Vector2.one * 1, 0, Vector2.right * (transform.lossyScale.x > 0 ? 1 : -1), 50f, LayerMask.GetMask("Enemy","障碍","Wall"));
        CameraController.Instance.F_屏幕震动(0.66f, perMag: 15);
        
        if (rhResult)
        {
            // The explosion area spawns at the hit point's x but the muzzle's y, so it stays at
            // gun height. If nothing is hit, no explosion spawns.
            Instantiate(_CO_爆炸伤害范围, new Vector2(rhResult.point.x, _Tsf_枪口.position.y), Quaternion.identity);
        }
    }
    #endregion

    public void F_设置背上角色装扮()
    {
        // 大圣套装 == 4002
        if (MyDataManager.Instance._Data_SL._当前使用套装 == 4002)
        {
            // Any other suit falls back to the 马楼 controller.
            _Ani.runtimeAnimatorController = _AniC_大圣;
        }
        else
        {
            _Ani.runtimeAnimatorController = _AniC_马楼;
        }
    }
    public void F_设置移动速度(float speed)
    {
        // The speed goes to the animator parameter only and does not move the body.
        _Ani.SetFloat(AniID._Player_移动速度, speed);

    }




}
