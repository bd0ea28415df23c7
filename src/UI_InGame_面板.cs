using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The pause panel.</summary>
public class UI_InGame_Pause : UIBase { }

/// <summary>The full-screen mask.</summary>
public class UI_遮罩 : UIBase { }

/// <summary>The chapter title panel.</summary>
public class UI_InGame_章节提示 : UIBase { }

/// <summary>The item-gained panel.</summary>
public class UI_InGame_获得道具提示 : UIBase { }

/// <summary>The tips panel.</summary>
public class UI_InGame_Tips : UIBase { }

/// <summary>
/// Dialogue: shows each line until J is pressed or its time is up, then closes and calls back once.
/// </summary>
public class UI_InGame_对话 : UIBase
{
    public Text _Text_对话;
    public float _每句时间 = 3f;

    public void F_显示(IEnumerable<string> 台词, Action 回调)
    {
        StopAllCoroutines();
        StartCoroutine(Cor_对话(台词, 回调));
    }

    IEnumerator Cor_对话(IEnumerable<string> 台词, Action 回调)
    {
        _可见性 = true;
        foreach (var 句 in 台词)
        {
            _Text_对话.text = 句;
            yield return null;
            for (float t = 0; t < _每句时间 && !Input.GetKeyDown(KeyCode.J); t += Time.deltaTime)
            {
                yield return null;
            }
        }
        _可见性 = false;
        回调?.Invoke();
    }
}

/// <summary>
/// Victory: names the beaten enemy for a while, then closes and calls back once.
/// </summary>
public class UI_InGame_得胜 : UIBase
{
    public Text _Text_得胜;
    public float _显示时间 = 3f;

    public void F_显示(Enum_Enemy enemy, Action 回调)
    {
        StopAllCoroutines();
        StartCoroutine(Cor_得胜(enemy, 回调));
    }

    IEnumerator Cor_得胜(Enum_Enemy enemy, Action 回调)
    {
        _Text_得胜.text = "击败 " + enemy;
        _可见性 = true;
        yield return new WaitForSeconds(_显示时间);
        _可见性 = false;
        回调?.Invoke();
    }
}
