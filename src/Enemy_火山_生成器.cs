/*
 * Sets up the volcano boss room when the scene calls Init. If the boss is already beaten, the
 * generator's Init runs at once and the volcano stays hidden; otherwise the walls are hidden and
 * the volcano waits to be hit. When the volcano transforms, F_生成火山EnemyAI raises the walls,
 * mirrors the generator toward the chosen side and runs its Init.
 */
using BELTELIO;

using UnityEngine;

public class Enemy_火山_生成器 : MonoBehaviour, IBoss生成器
{
    public C_Boss生成器 _Boss生成器;
    public Enemy_火山_真火山 _Enemy_火山_真火山;
    public Enum_Enemy _BossName;
    public GameObject _GO_烟雾爆炸特效;

    [Header("主要用于进入场景中调用Init初始化,并不使用其他逻辑(不直接生成Boss)")]
    public int _666 = 666;

    public void Init()
    {
        Debug.LogWarning("Init>>Enemy_火山_生成器");
        _Boss生成器.F_初始化二进墙();

        if (MyDataManager.Instance.F_判断Boss是否已经击败((int)_BossName))
        {
            _Boss生成器.Init();
            _Enemy_火山_真火山.gameObject.SetActive(false);
        }
        else
        {
            foreach (var 墙体 in _Boss生成器._List_二进墙)
            {
                墙体.gameObject.SetActive(false);
            }
            _Enemy_火山_真火山.gameObject.SetActive(false);
            _Enemy_火山_真火山.F_Init(this);
        }
    }
    public void F_生成火山EnemyAI(bool 朝右)
    {
        _Boss生成器.F_启用二进墙();
        _Boss生成器.transform.localScale = new Vector3((朝右 ? 1 : -1), 1, 1);

        _Boss生成器.Init();
        _Enemy_火山_真火山.gameObject.SetActive(false);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
    }
}
