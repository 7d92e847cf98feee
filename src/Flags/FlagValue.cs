namespace Flags
{
    /// <summary>
    /// Immutable; ToInt32 returns the constructor argument unchanged.
    /// </summary>
    internal class FlagValue
    {
        private readonly int value;

        public FlagValue(int value)
        {
            this.value = value;
        }

        public int ToInt32()
        {
            return value;
        }
    }
}
