// Stand-in for the Facebook SDK for Unity (Facebook.Unity.AccessToken): the token a sign-in hands back.
// No sign-in reaches Facebook here; the game's code only passes the token on.
namespace Facebook.Unity
{
    public class AccessToken
    {
    }
}
