using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>An interaction prompt.</summary>
public class ItemUI_交互 : MonoBehaviour
{
    public ItemUI_交互 F_Init() => this;
}

/// <summary>The cloud-ride prompt.</summary>
public class ItemUI_出租云 : MonoBehaviour
{
    public ItemUI_出租云 F_Init() => this;
}

/// <summary>
/// A text prompt; F_显示 puts it at a point and removes it after a while.
/// </summary>
public class ItemUI_文本 : MonoBehaviour
{
    public Text _Text;
    public float _显示时间 = 1.5f;

    public ItemUI_文本 F_Init() => this;

    public void F_显示(string 文本, Vector3 位置)
    {
        _Text.text = 文本;
        transform.position = 位置;
        StartCoroutine(Cor_销毁());
    }

    IEnumerator Cor_销毁()
    {
        yield return new WaitForSeconds(_显示时间);
        Destroy(gameObject);
    }
}
