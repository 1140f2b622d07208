/*
 * Request carrying the Id of one person to delete; its typed reply is DeletePersonResponse.
 */
using ServiceStack;

namespace TestApplication.Models
{
    public class DeletePerson : IReturn<DeletePersonResponse>
    {
        public int Id { get; set; }
    }
}
