using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks the next move: the fixed one when set (used once), else a random name from the list.
/// </summary>
public class Enemy出招控制器 : MonoBehaviour
{
    public List<string> _List_招式名字 = new List<string>();
    string _下一招固定招式;

    public string F_获得一个招式()
    {
        if (!string.IsNullOrEmpty(_下一招固定招式))
        {
            string 招式 = _下一招固定招式;
            _下一招固定招式 = null;
            return 招式;
        }
        return _List_招式名字[Random.Range(0, _List_招式名字.Count)];
    }

    public void F_设置下一招固定招式(string 招式名)
    {
        _下一招固定招式 = 招式名;
    }
}
