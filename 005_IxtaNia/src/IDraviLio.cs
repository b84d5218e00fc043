/*
 * Guid-tagged interface for COM interop that processes one JSON request string and returns a
 * string.
 */
using System.Runtime.InteropServices;

namespace IxtaNia;

[Guid("2aa9d548-b5ab-4911-8374-4f95e0d7fa10")]
public interface IDraviLio
{
	string Process(string jsonRequest);
}
