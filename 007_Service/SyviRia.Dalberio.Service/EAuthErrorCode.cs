/*
 * Enumeration with one member, ExpiredPassword, explicitly set to zero.
 */
namespace SyviRia.Dalberio.Service
{
    public enum EAuthErrorCode
    {
        ExpiredPassword = 0
    }
}
