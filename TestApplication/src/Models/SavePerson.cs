/*
 * Request carrying a whole Person to store; PersonsControl posts it to /Person.
 */
using solbeTor;
using ServiceStack;

namespace TestApplication.Models
{
    public class SavePerson : IReturn<SavePersonResponse>
    {
        public Person Person { get; set; }
    }
}
