using UnityEngine;

/// <summary>
/// Spark where a blocked shot struck, facing away from the hit; gone after a moment.
/// </summary>
public class 特效_火花 : MonoBehaviour
{
    public float _存在时间 = 0.3f;

    public void F_Init(Vector2 dir)
    {
        transform.localScale = new Vector3(dir.x < 0 ? -1 : 1, 1, 1);
    }

    void Update()
    {
        _存在时间 -= Time.deltaTime;
        if (_存在时间 <= 0)
        {
            Destroy(gameObject);
        }
    }
}
