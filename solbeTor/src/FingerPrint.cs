/*
 * Holds one fingerprint template as a string, with its id and length.
 */
namespace solbeTor
{
    public class FingerPrint
    {
        public int Id { get; set; }

        public string Template { get; set; }

        public short Length { get; set; }
    }
}
