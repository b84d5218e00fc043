/*
 * Asynchronous form of applying authorize-launcher panel values; the task yields success.
 */
using System.Threading.Tasks;

namespace IxtaNia.Mobile.TextToAuthorize
{
    interface IAuthorizeLauncherPanelAsync
    {
        Task<bool> ApplyPanelValuesAsync();
    }
}
