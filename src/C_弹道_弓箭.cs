using UnityEngine;

/// <summary>
/// Arrow (or text bullet): a projectile with a model.
/// </summary>
public class C_弹道_弓箭 : C_弹道
{
    public Transform _Tsf_Model;

    /// <summary>The stand-in has no rotation, so the angle does not show.</summary>
    public void F_Init_Angle(Vector2 dir, float angle, float 伤害)
    {
        F_Init(dir, 伤害);
    }
}
