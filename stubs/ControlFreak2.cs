// Stand-in for the Control Freak 2 plug-in's input (ControlFreak2.CF2Input): the touch controls' buttons and
// axes, which the host holds, releases and sets; false and 0 for anything else.
using System.Collections.Generic;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButton(string name)
        {
            return held.Contains(name);
        }

        public static float GetAxis(string name)
        {
            return axes.TryGetValue(name, out float value) ? value : 0;
        }

        /// <summary>For the host: a touch button held down or released.</summary>
        public static void SetButton(string name, bool down)
        {
            if (down)
            {
                held.Add(name);
            }
            else
            {
                held.Remove(name);
            }
        }

        /// <summary>For the host: a touch axis set.</summary>
        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }
    }
}
