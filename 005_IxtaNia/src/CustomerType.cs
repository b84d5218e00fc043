using System;

namespace IxtaNia;

/// <summary>
/// A loyalty customer type the merchant offers; IDRequired asks the clerk to check an ID.
/// </summary>
[Serializable]
internal class CustomerType
{
	public string ID { get; set; }

	public string DisplayName { get; set; }

	public bool IDRequired { get; set; }
}
