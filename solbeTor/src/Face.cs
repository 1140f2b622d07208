/*
 * Holds one face template as a string, with its id and length.
 */
namespace solbeTor
{
    public class Face
    {
        public int Id { get; set; }

        public string Template { get; set; }

        public short Length { get; set; }
    }
}
