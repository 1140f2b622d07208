/*
 * Pairs a work code number with its description text.
 */
namespace solbeTor
{
    public class WorkCode
    {
        public short Code { get; set; }

        public string Description { get; set; }
    }
}
