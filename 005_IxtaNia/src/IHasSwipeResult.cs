/*
 * Marks any type that exposes a read-only SwipeResult.
 */
namespace IxtaNia;

public interface IHasSwipeResult
{
	SwipeResult SwipeResult { get; }
}
