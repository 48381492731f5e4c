/*
 * Gives readable names to single icon characters. Each constant is one supplementary-plane
 * character written as a UTF-16 surrogate pair, so it is two chars long in a C# string. The values
 * are compile-time constants visible only inside this assembly, so code can insert an icon glyph
 * by name rather than by its raw character.
 */
namespace BelraTro.Helpers;

/// <summary>
/// Defines Icon Font CSS Classes for "mdi" library
/// </summary>
internal static class IconFont
{
    // VectorSquare = \U000F0001
    public const string VectorSquare = "\udb80\udc01";

    /// <summary>
    /// The high surrogate matches VectorSquare and the low surrogate is one higher, so this is the
    /// next character. Each following constant steps up by one in the same way.
    /// </summary>
    public const string AccessPointNetwork = "\udb80\udc02";

    public const string AccessPoint = "\udb80\udc03";

    public const string Account = "\udb80\udc04";

    public const string AccountAlert = "\udb80\udc05";

    public const string AccountBox = "\udb80\udc06";

    public const string AccountBoxOutline = "\udb80\udc07";

    public const string AccountCheck = "\udb80\udc08";

    public const string AccountCircle = "\udb80\udc09";

    public const string AccountConvert = "\udb80\udc0a";

    public const string AccountKey = "\udb80\udc0b";

    /// <summary>
    /// By value it sits in the sequence between AccountKey and AccountMinus, even though its name
    /// does not start with Account.
    /// </summary>
    public const string TooltipAccount = "\udb80\udc0c";

    public const string AccountMinus = "\udb80\udc0d";

    public const string AccountMultiple = "\udb80\udc0e";

    public const string AccountMultipleOutline = "\udb80\udc0f";

    public const string AccountMultiplePlus = "\udb80\udc10";

    public const string AccountNetwork = "\udb80\udc11";

    public const string AccountOff = "\udb80\udc12";

    public const string AccountOutline = "\udb80\udc13";

    public const string AccountPlus = "\udb80\udc14";

    public const string AccountRemove = "\udb80\udc15";

    public const string AccountSearch = "\udb80\udc16";

    public const string AccountStar = "\udb80\udc17";

    public const string Orbit = "\udb80\udc18";

    public const string AccountSwitch = "\udb80\udc19";

    public const string Adjust = "\udb80\udc1a";

    public const string AirConditioner = "\udb80\udc1b";

    public const string Airballoon = "\udb80\udc1c";

    public const string Airplane = "\udb80\udc1d";

    public const string AirplaneOff = "\udb80\udc1e";

    public const string CastVariant = "\udb80\udc1f";

    public const string Alarm = "\udb80\udc20";

    public const string AlarmCheck = "\udb80\udc21";

    public const string AlarmMultiple = "\udb80\udc22";

    public const string AlarmOff = "\udb80\udc23";

    public const string AlarmPlus = "\udb80\udc24";

    public const string Album = "\udb80\udc25";

    public const string Alert = "\udb80\udc26";

    public const string AlertBox = "\udb80\udc27";

    public const string AlertCircle = "\udb80\udc28";

    public const string AlertOctagon = "\udb80\udc29";

    /// <summary>
    /// The low surrogate 0xDC2A ends the run begun at 0xDC01, giving 42 consecutive characters with
    /// no gaps.
    /// </summary>
    public const string AlertOutline = "\udb80\udc2a";
}
