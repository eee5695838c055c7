/// <summary>
/// Value of an on/off option as it is stored in Common and ObscuredPrefs: 0 is off, 1 is on.
/// </summary>
public enum OptionMode
{
    OFF = 0,
    ON = 1
}
