/*
 * Request naming the persons to load by a list of integer Ids.
 */
using System.Collections.Generic;
using ServiceStack;

namespace TestApplication.Models
{
    public class LoadPersons : IReturn<LoadPersonsResponse>
    {
        public List<int> Ids { get; set; }
    }
}
