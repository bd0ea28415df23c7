/*
 * A summoned sword that is shown by activating its GameObject. F_被召唤 restarts its animation from
 * the first frame. The F_Ani_Play_ methods only play sound effects.
 */
using BELTELIO;
using UnityEngine;

public class Enemy_四_剑_召唤剑 : MonoBehaviour
{

    public C_攻击判断 _C_攻击判断;

    public Animator _Ani;
    public void F_被召唤()
    {
        gameObject.SetActive(true);
        _Ani.Play("Enemy_四_剑_召唤剑", 0, 0);
    }

    public void F_隐藏()
    {
        gameObject.SetActive(false);
    }


    public void F_Ani_Play_大风车()
    {
        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_大风车();
    }

    public void F_Ani_Play_挥砍()
    {
        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_挥砍();
    }

    public void F_Ani_Play_拔刀()
    {
        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_拔刀();
    }
}
