using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The engine stand-in (issue 2): a given class on it alone, then the rules the jobs rest on.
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

    class 测试_命中 : MonoBehaviour
    {
        public Transform _子;
        public List<Transform> _列表 = new List<Transform>();
        public HashSet<Collider2D> _已命中 = new HashSet<Collider2D>();
        void OnEnable() { _已命中.Clear(); }
        void OnTriggerEnter2D(Collider2D c) { _已命中.Add(c); }
    }

    [Fact]
    public void 预制体克隆的引用指向克隆自己的子物体()
    {
        EngineHost.Boot();
        GameObject 预制体 = Prefab工具.F_创建预制体("弹");
        测试_命中 m = 预制体.AddComponent<测试_命中>();
        m._子 = Prefab工具.F_子物体(预制体, "子", new Vector3(1, 0)).transform;
        m._列表.Add(m._子);
        测试_命中 a = Object.Instantiate(m, new Vector3(5, 0), Quaternion.identity);
        测试_命中 b = Object.Instantiate(m, new Vector3(9, 0), Quaternion.identity);
        Assert.True(a.gameObject.activeInHierarchy);
        Assert.Same(a.transform, a._子.parent);
        Assert.Equal(6f, a._子.position.x);
        Assert.Same(a._子, a._列表[0]);
        Assert.NotSame(a._已命中, b._已命中);
    }

    [Fact]
    public void 刚体落在地面上_触发器重新启用后再次进入()
    {
        EngineHost.Boot();
        GameObject 地面 = new GameObject("地面");
        地面.transform.position = new Vector3(0, -1);
        地面.AddComponent<BoxCollider2D>().size = new Vector2(20, 2);
        GameObject 体 = new GameObject("体");
        体.transform.position = new Vector3(0, 3);
        体.AddComponent<Rigidbody2D>();
        BoxCollider2D 体碰撞 = 体.AddComponent<BoxCollider2D>();
        GameObject 判定 = new GameObject("判定");
        判定.transform.position = new Vector3(0, 1);
        判定.AddComponent<BoxCollider2D>().isTrigger = true;
        测试_命中 m = 判定.AddComponent<测试_命中>();

        测试工具.F_运行(1.5f);
        Assert.InRange(体.transform.position.y, 0.49f, 0.51f);
        Assert.Contains(体碰撞, m._已命中);

        判定.SetActive(false);
        判定.SetActive(true);
        Assert.Empty(m._已命中);
        测试工具.F_运行(0.1f);
        Assert.Contains(体碰撞, m._已命中);
    }
}
