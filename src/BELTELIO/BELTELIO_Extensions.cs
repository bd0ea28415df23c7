using System.Collections.Generic;
using UnityEngine;

namespace BELTELIO
{
    /// <summary>
    /// SpriteRenderer helpers.
    /// </summary>
    public static class SpriteRendererExtensions
    {
        /// <summary>
        /// Sets only the alpha of the colour.
        /// </summary>
        public static void SetAlpha(this SpriteRenderer sr, float alpha)
        {
            Color 颜色 = sr.color;
            颜色.a = alpha;
            sr.color = 颜色;
        }
    }

    /// <summary>
    /// List helpers.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// A random element.
        /// </summary>
        public static T GetRandom<T>(this List<T> list)
        {
            return list[Random.Range(0, list.Count)];
        }
    }
}

namespace BELTELIO.EventHub
{
}
