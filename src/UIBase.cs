using UnityEngine;

/// <summary>
/// Base of every screen, panel and bar: shown or hidden through its CanvasGroup.
/// </summary>
public class UIBase : MonoBehaviour
{
    public CanvasGroup _CG;

    /// <summary>
    /// Shown sets alpha 1 and blocks raycasts; hidden clears both.
    /// </summary>
    public bool _可见性
    {
        get => _CG.alpha > 0;
        set
        {
            _CG.alpha = value ? 1 : 0;
            _CG.blocksRaycasts = value;
        }
    }
}
