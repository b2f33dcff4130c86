/*
 * Empty abstract base class that only subclasses can construct.
 */
namespace SIGEWebService
{
    public abstract class WSBase
    {
        protected WSBase()
        {
        }
    }
}
