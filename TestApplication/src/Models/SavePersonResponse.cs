/*
 * Reply to a save request, carrying only its outcome as a Status.
 */
namespace TestApplication.Models
{
    public class SavePersonResponse
    {
        public Status Status { get; set; }
    }
}
