/*
 * Adds to IFMAdvice a Perform method taking an action name and any number of string parameters and
 * returning a string array.
 */
namespace IxtaNia;

public interface IActionPerformer : IFMAdvice
{
	string[] Perform(string action, params string[] parameters);
}
