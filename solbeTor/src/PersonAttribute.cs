/*
 * Attribute carrying a MaxLength number for the person properties it marks.
 */
using System;

namespace solbeTor
{
    public class PersonAttribute : Attribute
    {
        public int MaxLength { get; set; }
    }
}
