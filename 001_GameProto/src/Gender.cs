/// <summary>
/// Gender values: UNKNOW (0) is the default, then MALE and FEMALE.
/// </summary>
public enum Gender
{
    UNKNOW = 0,
    MALE,
    FEMALE
}
