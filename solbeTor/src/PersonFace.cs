/*
 * Ties a face template to a person through IdPerson.
 */
namespace solbeTor
{
    public class PersonFace: Face
    {
        public int IdPerson { get; set; }
    }
}
