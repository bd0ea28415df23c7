/*
 * Holds the animators for the jumping minigame's mount and rider, plays its walk and jump clips,
 * and picks the rider's animator controller from the current outfit.
 */
using DG.Tweening;
using BELTELIO;
using UnityEngine;

public class PlayerState_马楼跳跳跳_凤翅将军 : MonoBehaviour
{
    public Animator                   _Ani;
    public Animator                    _Ani_背上;
    public RuntimeAnimatorController  _AniC_背上_马楼;
    public RuntimeAnimatorController  _AniC_背上_大圣;
    public CanvasGroup                _CG_能量条;
    public ItemUI_能量条              _ItemUI_能量条;


    public void F_播放移动动画() { _Ani.Play("走"); }

    public void F_播放跳跃动画() { _Ani.Play("跳"); }

    public void F_设置背上角色装扮()
    {
        // Outfit ID 4002 selects the 大圣 controller, and any other ID falls back to the 马楼 one.
        if (MyDataManager.Instance._Data_SL._当前使用套装 == 4002)
            _Ani_背上.runtimeAnimatorController = _AniC_背上_大圣;
        else
            _Ani_背上.runtimeAnimatorController = _AniC_背上_马楼;
    }
    
}
