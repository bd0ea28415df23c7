using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boss spawner: on Init spawns its boss facing as the spawner does, unless already beaten, and
/// raises the arena walls until the fight ends.
/// </summary>
public class C_Boss生成器 : MonoBehaviour, IBoss生成器
{
    public EnemyAI_Boss _Boss_Prefab;
    public Enum_Enemy _BossName;
    public List<GameObject> _List_二进墙 = new List<GameObject>();
    /// <summary>Off when another spawner (the volcano) decides when to call Init.</summary>
    public bool _进入场景时生成 = true;

    void IBoss生成器.Init()
    {
        if (_进入场景时生成)
        {
            Init();
        }
    }

    public void Init()
    {
        F_初始化二进墙();
        if (MyDataManager.Instance.F_判断Boss是否已经击败((int)_BossName)) { return; }
        EnemyAI_Boss boss = Instantiate(_Boss_Prefab, transform.position, Quaternion.identity);
        boss.transform.localScale = transform.localScale;
        boss._Action_Boss死亡 += F_初始化二进墙;
        F_启用二进墙();
    }

    /// <summary>Walls down.</summary>
    public void F_初始化二进墙()
    {
        F_设置二进墙(false);
    }

    /// <summary>Walls up.</summary>
    public void F_启用二进墙()
    {
        F_设置二进墙(true);
    }

    void F_设置二进墙(bool 启用)
    {
        foreach (var 墙体 in _List_二进墙)
        {
            墙体.SetActive(启用);
        }
    }
}
