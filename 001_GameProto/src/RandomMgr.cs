using GameProto;

/// <summary>
/// The game's random numbers: table draws (shop slots, buy counts, wind output).
/// </summary>
public static class RandomMgr
{
    /// <summary>
    /// Unsigned draws, as the table values they pick from are counts and weights.
    /// </summary>
    public class UnsignedRandom
    {
        private readonly System.Random random = new System.Random();

        /// <summary>
        /// 0 up to maxValue, not including maxValue (Next(10000) gives 0..9999).
        /// </summary>
        public uint Next(uint maxValue)
        {
            return (uint)random.NextInt64(maxValue);
        }

        /// <summary>
        /// minValue up to maxValue, both included, as table ranges [min, max] are meant.
        /// </summary>
        public uint Next(uint minValue, uint maxValue)
        {
            if (maxValue <= minValue)
            {
                return minValue;
            }
            return minValue + (uint)random.NextInt64(maxValue - minValue + 1L);
        }
    }

    public static readonly UnsignedRandom Random = new UnsignedRandom();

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
