/*
 * Contract for getting a T, either asynchronously, synchronously, by a string argument, or as
 * saved.
 */
using System.Threading.Tasks;

namespace PerfectTest.Services
{
    public interface ITestDataStore<T>
    {
        Task<T> GetTestAsync();
        T GetTest();
        T GetTest(string randomTestLogic);
        T GetSavedTest();
    }
}
