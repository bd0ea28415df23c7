using System;
using UnityEngine;

/// <summary>
/// The player's input: the movement axes and which state hook each key calls on press and release.
/// </summary>
public static class MyInputManager
{
    public static float Horizontal => Input.GetAxisRaw("Horizontal");
    public static float Vertical => Input.GetAxisRaw("Vertical");

    /// <summary>
    /// A key and the state hooks it calls on press and on release.
    /// </summary>
    public struct 按键
    {
        public KeyCode _键;
        public Action<Player_StateBase> _按下;
        public Action<Player_StateBase> _抬起;

        public 按键(KeyCode 键, Action<Player_StateBase> 按下, Action<Player_StateBase> 抬起 = null)
        {
            _键 = 键;
            _按下 = 按下;
            _抬起 = 抬起;
        }
    }

    public static readonly 按键[] _按键表 =
    {
        new 按键(KeyCode.J, s => s.F_轻攻击Down(), s => s.F_轻攻击Up()),
        new 按键(KeyCode.K, s => s.F_重攻击Down(), s => s.F_重攻击Up()),
        new 按键(KeyCode.Space, s => s.F_跳跃Down(), s => s.F_跳跃Up()),
        new 按键(KeyCode.I, s => s.F_棍花Down(), s => s.F_棍花Up()),
        new 按键(KeyCode.L, s => s.F_翻滚()),
        new 按键(KeyCode.R, s => s.F_喝酒()),
        new 按键(KeyCode.Alpha1, s => s.F_定身术()),
        new 按键(KeyCode.Alpha2, s => s.F_隐身()),
        new 按键(KeyCode.Alpha3, s => s.F_猴子猴孙()),
        new 按键(KeyCode.Alpha4, s => s.F_化形()),
        new 按键(KeyCode.Alpha5, s => s.F_精魄()),
        new 按键(KeyCode.Alpha6, s => s.F_装备AK()),
        new 按键(KeyCode.Alpha7, s => s.F_出租云()),
        new 按键(KeyCode.F, s => s.F_拿起爆竹()),
        new 按键(KeyCode.E, s => s.F_特殊操作_1()),
    };
}
