/*
 * Attribute that tags a property with one boolean, fixed by its constructor and readable
 * afterwards.
 */
using System;

namespace DalreFen.DaneFaktury.Attributes
{
    public class IgnoreCompareAttribute : Attribute
    {
        public bool Ignore { get; private set; }

        public IgnoreCompareAttribute(bool ignore)
        {
            this.Ignore = ignore;
        }
    }
}
