namespace Belrelor
{
	public sealed partial class ManagedPWS
	{
		/// <summary>
		/// An owning wrapper destroys its native screen; a borrowed view only lets go of the pointer.
		/// </summary>
		private unsafe void Cleanup(bool disposing)
		{
			if (ownsPWS && pws != null)
			{
				Module1.DestroyPWS(pws, null);
			}
			pws = null;
		}
	}
}
