using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An enemy health bar.
/// </summary>
public class ItemUI_EnemyHP : MonoBehaviour
{
    public Image _Img_HP;

    public ItemUI_EnemyHP F_Init()
    {
        _Img_HP.fillAmount = 1;
        return this;
    }
}

/// <summary>
/// An enemy health bar with a shield.
/// </summary>
public class ItemUI_EnemyHP_带盾 : ItemUI_EnemyHP
{
}
