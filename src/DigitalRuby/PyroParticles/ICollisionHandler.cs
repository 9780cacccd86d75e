using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Holds a generic range of integer values as a single item, with minimum and maximum values
    /// </summary>
    [System.Serializable]
    public struct RangeOfIntegers
    {
        /// <summary>
        /// Minimum integer
        /// </summary>
        public int Minimum;

        /// <summary>
        /// Maximum integer
        /// </summary>
        public int Maximum;
    }

    /// <summary>
    /// Holds a generic range of floating point values as a single item (i.e. seconds), with minimum and maximum values
    /// </summary>
    [System.Serializable]
    public struct RangeOfFloats
    {
        /// <summary>
        /// Minimum float
        /// </summary>
        public float Minimum;

        /// <summary>
        /// Maximum float
        /// </summary>
        public float Maximum;
    }
}
