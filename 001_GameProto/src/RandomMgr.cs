using GameProto;

/// <summary>
/// The game's random numbers: table draws (shop slots, buy counts, wind output).
/// </summary>
public static class RandomMgr
{
    /// <summary>
    /// Unsigned draws, as the table values they pick from are counts and weights; both bounds
    /// are included (Next(10000) gives 0..10000).
    /// </summary>
    public static readonly SimpleRandom Random = new SimpleRandom();

    private static readonly System.Random rangeRandom = new System.Random();

    /// <summary>
    /// minValue up to maxValue, both included (a table range [min, max]). action and result name
    /// what the draw is for.
    /// </summary>
    public static int RandomRange(int minValue, int maxValue, Random_action action, Random_result result)
    {
        if (maxValue <= minValue)
        {
            return minValue;
        }
        return rangeRandom.Next(minValue, maxValue + 1);
    }
}
