/*
 * Declares a contract for services exposing a base address and an initialization method that takes
 * an address.
 */
namespace SyviRia.Dalberio.Service.Interface
{
    public interface IServiceBase
    {
        string BaseAddress { get; }

        void InitService(string address);
    }
}
