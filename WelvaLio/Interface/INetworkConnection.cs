/*
 * Declares a single boolean check, IsConnected, that implementers answer for network connectivity.
 */
namespace WelvaLio.Interface
{
    public interface INetworkConnection
    {
        bool IsConnected();
    }
}
