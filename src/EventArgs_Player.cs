using System;
using UnityEngine;

/// <summary>
/// Base of the bar events: Trigger raises the static event with the current value and the max.
/// </summary>
public class EventArgs_数值Change<T> where T : EventArgs_数值Change<T>, new()
{
    public float _Curr;
    public float _Max;
    public static event Action<T> _事件;

    public static void Trigger(float curr, float a, float max)
    {
        _事件?.Invoke(new T { _Curr = curr, _Max = max });
    }
}

/// <summary>The form's health changed.</summary>
public class EventArgs_Player_化形_生命_Change : EventArgs_数值Change<EventArgs_Player_化形_生命_Change> { }

/// <summary>The form's power changed.</summary>
public class EventArgs_Player_化形_神力_Change : EventArgs_数值Change<EventArgs_Player_化形_神力_Change> { }

/// <summary>The form's charge changed.</summary>
public class EventArgs_Player_化形_蓄力_Change : EventArgs_数值Change<EventArgs_Player_化形_蓄力_Change> { }

/// <summary>Health went under or back over the low mark.</summary>
public class EventArgs_Player状态提示_生命过低
{
    public static event Action<bool> _事件;

    public static void Trigger(bool 过低)
    {
        _事件?.Invoke(过低);
    }
}

/// <summary>A tip to show at the player.</summary>
public class EventArgs_Player状态提示
{
    public static event Action<string, Transform> _事件;

    public static void Trigger(string 提示, Transform tipsUI)
    {
        _事件?.Invoke(提示, tipsUI);
    }
}

/// <summary>The player died.</summary>
public class EventArgs_Player_死亡
{
    public static event Action _事件;

    public static void Trigger()
    {
        _事件?.Invoke();
    }
}
