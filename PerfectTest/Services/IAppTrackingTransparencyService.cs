using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace PerfectTest.Services
{
    /// <summary>
    /// App tracking transparency (iOS 14 and later); the iOS head registers the implementation.
    /// </summary>
    public interface IAppTrackingTransparencyService
    {
        Task<PermissionStatus> CheckStatusAsync();
        Task RequestAsync(Action<PermissionStatus> completion);
    }
}
