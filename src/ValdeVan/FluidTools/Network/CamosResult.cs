/*
 * Immutable holder for the part number and two identification codes, set only through the
 * constructor.
 */
namespace ValdeVan.FluidTools.Network
{
	public class CamosResult
	{
		public string PartNumber { get; }
		public string IdentCode1 { get; }
		public string IdentCode2 { get; }

		public CamosResult(string partNumber, string identCode1, string identCode2)
		{
			PartNumber = partNumber;
			IdentCode1 = identCode1;
			IdentCode2 = identCode2;
		}
	} // CamosResult
} // ValdeVan.FluidTools.Network
