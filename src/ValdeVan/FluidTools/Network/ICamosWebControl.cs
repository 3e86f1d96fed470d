using System;

namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// The configurator's web control: a navigation to HookUrl carries the result, which
	/// is handed to CloseParentDialog.
	/// </summary>
	public interface ICamosWebControl : IWebControl
	{
		string HookUrl { get; set; }

		Action<string> CloseParentDialog { get; set; }
	} // ICamosWebControl
} // ValdeVan.FluidTools.Network
