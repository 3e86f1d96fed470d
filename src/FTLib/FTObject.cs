namespace FTLib
{
    /// <summary>
    /// Base of the objects in a circuit. IDs come from a counter starting at 1, so 0 means "none".
    /// </summary>
    public class FTObject
    {
        public enum ObjectType { Component, Line }

        static long lastId = 0;
        public readonly long ID = System.Threading.Interlocked.Increment(ref lastId);
        public ObjectType type;

        public FTObject(ObjectType type)
        {
            this.type = type;
        }
    }
}
