using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A boss health bar with the boss's name.
/// </summary>
public class ItemUI_BossHP : UIBase
{
    public Image _Img_HP;
    public Text _Text_名字;

    public ItemUI_BossHP F_Init()
    {
        _可见性 = true;
        _Img_HP.fillAmount = 1;
        return this;
    }

    public void F_SetVal(float curr, float max)
    {
        _Img_HP.fillAmount = max > 0 ? Mathf.Clamp01(curr / max) : 0;
    }

    public void F_设置名字(string name)
    {
        _Text_名字.text = name;
    }
}
