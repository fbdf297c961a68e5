/*
 * Contract for turning an XML string into a value of type T.
 */
namespace Ng.Util
{
    public interface INgParser<T>
    {
        T Parse(string xmlSerialized);
    }
}
