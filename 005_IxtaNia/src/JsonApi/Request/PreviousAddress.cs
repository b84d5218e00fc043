/*
 * Adds nothing to Address and reuses its five keyed fields.
 */
namespace IxtaNia.JsonApi.Request
{
    internal class PreviousAddress : Address
    {

    }
}
