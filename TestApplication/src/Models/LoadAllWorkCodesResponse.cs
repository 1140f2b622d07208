/*
 * Reply carrying a list of work codes together with the Status of the load.
 */
using System.Collections.Generic;
using solbeTor;

namespace TestApplication.Models
{
    public class LoadAllWorkCodesResponse
    {
        public Status Status { get; set; }
        public List<WorkCode> WorkCodes { get; set; }
    }
}
