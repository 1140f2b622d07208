/*
 * Reply carrying the loaded persons and a Status; PersonsControl uses Persons only when the code
 * is OK.
 */
using System.Collections.Generic;
using solbeTor;

namespace TestApplication.Models
{
    public class LoadAllPersonsResponse
    {
        public Status Status { get; set; }
        public List<Person> Persons { get; set; }
    }
}
