/*
 * Request with no parameters whose typed reply is LoadAllWorkCodesResponse.
 */
using ServiceStack;

namespace TestApplication.Models
{
    public class LoadAllWorkCodes : IReturn<LoadAllWorkCodesResponse>
    {
    }
}
