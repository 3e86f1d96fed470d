namespace FTLib
{
    /// <summary>
    /// A line; it sits in its circuit's Components like a component.
    /// </summary>
    public class FTLine : FTComponent
    {
        public FTLine() : base(ObjectType.Line)
        {
        }
    }
}
