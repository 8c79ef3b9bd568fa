/*
 * Gives MachTheme Dutch word lists for each node kind: pools, sources, drains and converters. The
 * arrays are static and returned by reference, so every instance and caller shares the same
 * arrays.
 */
namespace Vie.Machinations
{
    public class VieTheme : MachTheme
    {
        private static readonly string[] DrainNames = { "Ga", "Eet" };
        private static readonly string[] SourceNames = { "Kom", "Geef" };
        private static readonly string[] PoolNames = { "Vie", "Appels", "Konijnen", "Hartje", "Bananen", "Koeien" };
        private static readonly string[] ConverterNames = { "Ruil", "Wissel" };

        /// <summary>
        /// Only the pool names are public; the other three getters are protected, so outside code
        /// can reach pool names only.
        /// </summary>
        public override string[] getPoolNames()
        {
            return PoolNames;
        }

        protected override string[] getSourceNames()
        {
            return SourceNames;
        }

        protected override string[] getDrainNames()
        {
            return DrainNames;
        }

        protected override string[] getConverterNames()
        {
            return ConverterNames;
        }
    }
}
