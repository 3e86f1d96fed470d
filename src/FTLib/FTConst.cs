namespace FTLib
{
    /// <summary>
    /// Default designation formats and auto-enumerate settings.
    /// </summary>
    public static class FTConst
    {
        public const string _f3f5c_ = "[=%IN%][+%LC%][-%CM%]";
        public const string _f3f5d_ = "[%IN%-][%CT%][%CM%]";
        public const string _f3f5e_ = "[=%IN%][+%LC%]";
        public const bool _f3f5f_ = true;
        public const bool _f3f60_ = true;
        public const bool _f3f61_ = true;
        public const bool _f3f62_ = false;
    }
}
