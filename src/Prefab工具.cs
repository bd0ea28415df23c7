using UnityEngine;

/// <summary>
/// Builds prefabs in code: a prefab is a hierarchy kept, inactive, under one hidden holder,
/// so it never runs and Object.Instantiate hands out active clones of it.
/// </summary>
public static class Prefab工具
{
    private static GameObject _预制体仓库;

    /// <summary>A new prefab root under the inactive holder.</summary>
    public static GameObject F_创建预制体(string name)
    {
        if (_预制体仓库 == null)
        {
            _预制体仓库 = new GameObject("预制体仓库");
            _预制体仓库.SetActive(false);
        }
        GameObject go = new GameObject(name);
        go.transform.SetParent(_预制体仓库.transform);
        return go;
    }

    /// <summary>A new child object at a local position.</summary>
    public static GameObject F_子物体(GameObject parent, string name, Vector3 localPos = default)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        go.transform.localPosition = localPos;
        return go;
    }

    /// <summary>A new child object carrying T.</summary>
    public static T F_子组件<T>(GameObject parent, string name, Vector3 localPos = default) where T : Component
    {
        return F_子物体(parent, name, localPos).AddComponent<T>();
    }

    /// <summary>A trigger hitbox of one side on the attack layer.</summary>
    public static C_攻击判断 F_攻击判断(GameObject parent, string name, Vector3 localPos, Vector2 size, Enum_阵营ID 阵营)
    {
        var c = F_触发框(F_子物体(parent, name, localPos), size).AddComponent<C_攻击判断>();
        c._阵营 = (int)阵营;
        return c;
    }

    /// <summary>A projectile prefab (of the enemy side by default) with a trigger box on the attack layer.</summary>
    public static T F_弹道<T>(string name, Vector2 size) where T : C_弹道
    {
        return F_触发框(F_创建预制体(name), size).AddComponent<T>();
    }

    /// <summary>A solid wall or floor on the "Wall" layer.</summary>
    public static GameObject F_墙体(string name, Vector3 pos, Vector2 size)
    {
        GameObject go = new GameObject(name);
        go.layer = LayerMask.NameToLayer("Wall");
        go.transform.position = pos;
        go.AddComponent<BoxCollider2D>().size = size;
        return go;
    }

    static GameObject F_触发框(GameObject go, Vector2 size)
    {
        go.layer = (int)GameData.LayerName.物理攻击;
        var box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = size;
        return go;
    }

    /// <summary>A blank effect prefab.</summary>
    public static GameObject F_特效(string name)
    {
        GameObject go = F_创建预制体(name);
        go.AddComponent<SpriteRenderer>();
        return go;
    }
}
