/*
 * Ties a fingerprint template to a person through IdPerson.
 */
namespace solbeTor
{
    public class PersonFingerPrint :FingerPrint
    {
        public int IdPerson { get; set; }
    }
}
