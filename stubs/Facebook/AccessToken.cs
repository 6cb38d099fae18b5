// Stand-in for the Facebook SDK for Unity (Facebook.Unity.AccessToken): the token a sign-in hands back.
// No sign-in reaches Facebook here; a token exists only where the caller makes one (a local test identity).
namespace Facebook.Unity
{
    public class AccessToken
    {
        public string UserId { get; set; }
        public string TokenString { get; set; }
    }
}
