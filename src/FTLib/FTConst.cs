/*
 * Default designation formats per designating system and auto-enumerate switches. In a format,
 * each bracketed part is dropped when its placeholder has no value, so "[=%IN%][+%LC%][-%CM%]"
 * with an empty location gives "=1-K3".
 */
namespace FTLib
{
    /// <summary>
    /// Default designation formats and auto-enumerate settings.
    /// </summary>
    public static class FTConst
    {
        public const string DefaultElectricFormat = "[=%IN%][+%LC%][-%CM%]";
        public const string DefaultFluidicFormat = "[%IN%-][%CT%][%CM%]";
        public const string DefaultUserDefinedFormat = "[=%IN%][+%LC%]";
        public const bool DefaultAutoEnumerateFluidic = true;
        public const bool DefaultAutoEnumerateElectric = true;
        public const bool DefaultAutoEnumerateUserDefined = true;
        public const bool DefaultAutoEnumerateFreeInput = false;
    }
}
