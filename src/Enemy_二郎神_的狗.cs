/*
 * Sets up a spawned dog: its hit check gets attack times the coefficient, plus the knockback.
 */
using UnityEngine;

public class Enemy_二郎神_的狗 : MonoBehaviour
{
    
    public C_攻击判断 _C_攻击判断;
    public void F_Init(DataInfo_Enemy招式数值 招式Info_狗, float 攻击力)
    {
        _C_攻击判断._伤害 = 攻击力 * 招式Info_狗._伤害系数;
        _C_攻击判断._击退力度 = 招式Info_狗._击退力度;
    }
    
}
