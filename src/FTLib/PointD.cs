namespace FTLib
{
    /// <summary>
    /// Mutable value type holding a pair of double coordinates.
    /// </summary>
    public struct PointD
    {
        public double X;
        public double Y;
    }
}
