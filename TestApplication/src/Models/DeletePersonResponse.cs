/*
 * Reply to a delete request, carrying only its outcome as a Status.
 */
namespace TestApplication.Models
{
    public class DeletePersonResponse
    {
        public Status Status { get; set; }
    }
}
