/*
 * User control base whose subclasses raise AutoUpdate; handlers receive plain EventArgs and must
 * cast to AutoUpdateEventArg.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
	public class DeviceConfigurationPanel : UserControl
	{
		public event EventHandler AutoUpdate;
		protected virtual void OnAutoUpdate(AutoUpdateEventArg e)
		{
			if (AutoUpdate != null) AutoUpdate(this, e);
		}
	}
}
