/*
 * Declares an empty public class whose only member is a parameterless constructor.
 */
namespace TELVILIA
{
    public class DEncryptHelper
    {
        public DEncryptHelper()
        {
        }
    }
}
