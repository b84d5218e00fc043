/*
 * Single-method contract that takes an advice string and returns a bool.
 */
namespace IxtaNia;

public interface IFMAdvice
{
	bool Advise(string strAdvice);
}
