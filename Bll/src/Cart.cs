/*
 * Declares an empty Cart class with only a parameterless constructor.
 */
namespace Bll
{
    public class Cart
    {
        public Cart()
        {
        }
    }
}
