namespace ValdeVan.FluidTools.ProductDataProvider
{
    /// <summary>
    /// Base class of the readers that ProductDataReaderFactory creates.
    /// </summary>
    public abstract class ProductDataReader
    {
    }
}
