/*
 * Defines a shared string constant naming the socket "connect" action.
 */
namespace MvvmCrossLib.Types
{
    public class BaseActionTypeSocket
    {
        public const string CONNECT = "connect";

    }
}
