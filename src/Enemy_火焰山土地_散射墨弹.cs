using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Thrown ink shot (二郎神's flying wheel): flies a set distance with an ease, hitting through its
/// hitbox, then calls back and is gone.
/// </summary>
public class Enemy_火焰山土地_散射墨弹 : MonoBehaviour
{
    public C_攻击判断 _C_攻击判断;
    public float _飞行时间 = 0.8f;
    Vector2 _起点;
    Vector2 _终点;

    public void F_设置伤害(float 伤害, float 僵直, float 击退)
    {
        _C_攻击判断._伤害 = 伤害;
        _C_攻击判断._僵直伤害 = 僵直;
        _C_攻击判断._击退力度 = 击退;
    }

    public void F_Init_生成(Vector2 dir, float 距离)
    {
        _起点 = transform.position;
        _终点 = _起点 + dir.normalized * 距离;
    }

    public void F_发射_结束后销毁(Ease ease, Action 回调)
    {
        StartCoroutine(Cor_飞行(ease, 回调));
    }

    IEnumerator Cor_飞行(Ease ease, Action 回调)
    {
        for (float t = 0; t < _飞行时间; t += Time.deltaTime)
        {
            float k = t / _飞行时间;
            // Only InCubic is asked for; other eases fly linearly.
            transform.position = Vector2.Lerp(_起点, _终点, ease == Ease.InCubic ? k * k * k : k);
            yield return null;
        }
        transform.position = _终点;
        回调?.Invoke();
        Destroy(gameObject);
    }
}
