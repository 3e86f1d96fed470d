namespace ValdeVan.FluidTools.Network
{
	/// <summary>
	/// Hands out the internal web controls as their interfaces.
	/// </summary>
	public static class WebControlFactory
	{
		public static IWebControl CreateWebControl()
		{
			return new IeWebControl();
		}

		public static ICamosWebControl CreateCamosWebControl()
		{
			return new CamosIeWebControl();
		}
	} // WebControlFactory
} // ValdeVan.FluidTools.Network
