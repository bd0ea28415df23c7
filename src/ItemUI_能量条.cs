using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mount's jump energy bar; its fill image is set by the mount state.
/// </summary>
public class ItemUI_能量条 : MonoBehaviour
{
    public Image _Img_实;
}
