/*
 * Holds the boat-swap animators. F_设置背上角色装扮 gives the rider animator the 大圣 controller when the
 * saved suit is the 大圣 one, and the 马楼 controller otherwise.
 */
using BELTELIO;
using UnityEngine;

public class PlayerState_马楼划龙舟_老猴子换船 : MonoBehaviour
{
    public Animator _Ani;
    public Animator _Ani_背上;

    public RuntimeAnimatorController _AniC_背上_马楼, _AniC_背上_大圣;
    public void F_设置背上角色装扮()
    {
        // 大圣套装 == 4002
        if (MyDataManager.Instance._Data_SL._当前使用套装 == 4002)
        {
            _Ani_背上.runtimeAnimatorController = _AniC_背上_大圣;
        }
        else
        {
            _Ani_背上.runtimeAnimatorController = _AniC_背上_马楼;
        }
    }
}
