/*
 * Holds one rain sword and passes damage and knockback to its hit check.
 */
using DG.Tweening;
using UnityEngine;

public class Enemy_二郎神_飞剑雨飞剑 : MonoBehaviour
{
    public C_攻击判断 _C_攻击判断;
    public void F_设置伤害(float 伤害,float 击退)
    {
        _C_攻击判断._伤害 = 伤害;
        _C_攻击判断._击退力度 = 击退;
    }

}
