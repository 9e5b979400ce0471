/*
 * Property attribute that keeps a tooltip string, set once by its constructor and read-only
 * outside.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class SingleLineAttribute : PropertyAttribute
    {
        public SingleLineAttribute(string tooltip)
        {
            Tooltip = tooltip;
        }

        public string Tooltip { get; private set; }
    }
}
