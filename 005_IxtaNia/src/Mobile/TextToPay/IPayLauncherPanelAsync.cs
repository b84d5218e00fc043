/*
 * Awaitable form of applying text-to-pay panel values; the task yields success.
 */
using System.Threading.Tasks;

namespace IxtaNia.Mobile.TextToPay
{
    interface IPayLauncherPanelAsync
    {
        Task<bool> ApplyPanelValuesAsync();
    }
}
