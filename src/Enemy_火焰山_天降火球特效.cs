using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Falling fireball: flies from the launch point to the target spot, x evenly and y along the
/// curve, then calls back (the blast) and is gone.
/// </summary>
public class Enemy_火焰山_天降火球特效 : MonoBehaviour
{
    public float _飞行时间 = 0.8f;
    Vector2 _目标位置;
    Vector2 _发射点;
    AnimationCurve _Curve;

    public void F_Init_生成(Vector2 目标位置, Vector2 发射点, AnimationCurve curve)
    {
        _目标位置 = 目标位置;
        _发射点 = 发射点;
        _Curve = curve;
        transform.position = 发射点;
    }

    public void F_发射_结束后销毁(Action 回调)
    {
        StartCoroutine(Cor_飞行(回调));
    }

    IEnumerator Cor_飞行(Action 回调)
    {
        for (float t = 0; t < _飞行时间; t += Time.deltaTime)
        {
            float k = t / _飞行时间;
            transform.position = new Vector2(Mathf.Lerp(_发射点.x, _目标位置.x, k),
                Mathf.LerpUnclamped(_发射点.y, _目标位置.y, _Curve.Evaluate(k)));
            yield return null;
        }
        transform.position = _目标位置;
        回调?.Invoke();
        Destroy(gameObject);
    }
}
