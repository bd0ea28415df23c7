using System;
using System.Collections.Generic;
using UnityEngine;

namespace BELTELIO
{
    /// <summary>
    /// How a timer counts time.
    /// </summary>
    public enum BELTELIO_UpdateTimeMode
    {
        默认,
    }

    /// <summary>
    /// Runs callbacks after a time, a number of times, while their owner object lives.
    /// </summary>
    public class BELTELIO_TimerManager : BELTELIO_MonoSingleton<BELTELIO_TimerManager>
    {
        class C_计时器
        {
            public GameObject _Owner;
            public float _时间;
            public float _剩余;
            public Action _回调;
            public int _次数;
        }

        #region Fields
        readonly List<C_计时器> _List_计时器 = new List<C_计时器>();
        #endregion

        #region Methods
        /// <summary>
        /// Calls callback after delay + time seconds, then every time seconds, loop times in all.
        /// </summary>
        public void AddTimer(GameObject owner, float time, Action callback, float delay = 0, BELTELIO_UpdateTimeMode mode = BELTELIO_UpdateTimeMode.默认, int loop = 1)
        {
            _List_计时器.Add(new C_计时器 { _Owner = owner, _时间 = time, _剩余 = delay + time, _回调 = callback, _次数 = loop });
        }

        void Update()
        {
            foreach (var 计时器 in _List_计时器.ToArray())
            {
                if (计时器._Owner == null)
                {
                    _List_计时器.Remove(计时器);
                    continue;
                }
                计时器._剩余 -= Time.deltaTime;
                if (计时器._剩余 > 0)
                {
                    continue;
                }
                计时器._次数--;
                计时器._剩余 += 计时器._时间;
                if (计时器._次数 <= 0)
                {
                    _List_计时器.Remove(计时器);
                }
                计时器._回调?.Invoke();
            }
        }
        #endregion
    }
}
