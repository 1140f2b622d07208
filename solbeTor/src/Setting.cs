/*
 * Holds one setting with an id, a description and a value slot each for an integer, text, date and
 * time span.
 */
using System;

namespace solbeTor
{
    public class Setting
    {
        public int Id { get; set; }

        public string Description { get; }

        public int IData { get; set; }

        public string ChData { get; set; }

        public DateTime? DData { get; set; }

        public TimeSpan? TData { get; set; }

    }
}
