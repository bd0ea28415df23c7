using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The boss bar with a second, shield bar.
/// </summary>
public class ItemUI_BossHP_二郎神 : ItemUI_BossHP
{
    public Image _Img_盾;

    public void F_SetVal_盾(float curr, float max)
    {
        _Img_盾.fillAmount = max > 0 ? Mathf.Clamp01(curr / max) : 0;
    }
}
