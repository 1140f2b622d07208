/*
 * Reply carrying the requested persons and a Status that reports whether loading succeeded.
 */
using System.Collections.Generic;
using solbeTor;

namespace TestApplication.Models
{
    public class LoadPersonsResponse
    {
        public Status Status { get; set; }
        public List<Person> Persons { get; set; }
    }
}
