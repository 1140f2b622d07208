// Stand-in for ServiceStack's request contracts (ServiceStack.Interfaces is not served by NuGet
// here): only the types and members TestApplication uses.
namespace ServiceStack
{
    /// <summary>
    /// Marks a request DTO with the type of its reply.
    /// </summary>
    public interface IReturn<T>
    {
    }

    /// <summary>
    /// Sign-in request, posted to /json/reply/Authenticate.
    /// </summary>
    public class Authenticate : IReturn<AuthenticateResponse>
    {
        public string provider { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool RememberMe { get; set; }
    }

    public class AuthenticateResponse
    {
    }
}
