/*
 * Builds a summoned dragon on a bare GameObject with zero gravity at x 30. After F_被召唤(true) it
 * moves right about 5 per second (x 34.5–35.5 after 1 s). It then turns itself off near x 40 with
 * its velocity zeroed.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The engine stand-in: a given class on it alone.
/// </summary>
public class 引擎测试
{
    [Fact]
    public void 召唤龙飞过边界后自行关闭()
    {
        EngineHost.Boot();
        GameObject go = new GameObject("召唤龙");
        go.SetActive(false);
        go.transform.position = new Vector3(30, 5);
        Rigidbody2D rb = go.AddComponent<Rigidbody2D>();
        rb.gravityScale = 0;
        Enemy_四_龙_召唤龙 龙 = go.AddComponent<Enemy_四_龙_召唤龙>();
        龙._Rb2D = rb;

        龙.F_被召唤(true);
        测试工具.F_运行(1);
        Assert.True(go.activeSelf);
        Assert.InRange(go.transform.position.x, 34.5f, 35.5f);

        测试工具.F_运行(1.5f);
        Assert.False(go.activeSelf);
        Assert.InRange(go.transform.position.x, 40f, 40.5f);
        Assert.Equal(Vector2.zero, rb.velocity);
    }
}
