/*
 * Outcome code plus text held by the responses; ToString gives, for example, "3 - Not found".
 */
namespace TestApplication.Models
{
    public class Status
    {
        public int Code { get; set; }
        public string Description { get; set; }

        public override string ToString() => Code + " - " + Description;
    }
}
