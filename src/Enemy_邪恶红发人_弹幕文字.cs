/*
 * Holds its text label and forwards direction, angle and damage to its arrow trajectory.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enemy_邪恶红发人_弹幕文字 : MonoBehaviour
{
    public C_弹道_弓箭 _C_弹道_弓箭;
    public Text _Text;

    public void F_Init(Vector2 dir, float angle, float 伤害)
    {
        _C_弹道_弓箭.F_Init_Angle(dir, angle, 伤害);
    }
}
