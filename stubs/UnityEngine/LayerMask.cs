// Stand-in for the Unity engine, not a rebuild: layer masks, with the layer names read from Data/Layers.txt.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly Dictionary<string, int> _名字 = new Dictionary<string, int>();
        internal int _mask;

        public static implicit operator LayerMask(int intVal) => new LayerMask { _mask = intVal };

        public static int NameToLayer(string layerName)
        {
            // Names come only from Data/Layers.txt, so without that file every name gives -1,
            // while Unity always knows its built-in layers.
            if (_名字.Count == 0) F_读取(Path.Combine(AppContext.BaseDirectory, "Data", "Layers.txt"));
            return layerName != null && _名字.TryGetValue(layerName, out int i) ? i : -1;
        }

        public static int GetMask(params string[] layerNames)
        {
            int m = 0;
            foreach (string n in layerNames)
            {
                int l = NameToLayer(n);
                if (l >= 0) m |= 1 << l;
            }
            return m;
        }

        /// <summary>One "index name" a line.</summary>
        internal static void F_读取(string path)
        {
            _名字.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] w = line.Trim().Split(' ', 2);
                if (w.Length == 2 && int.TryParse(w[0], out int i)) _名字[w[1].Trim()] = i;
            }
        }
    }
}
