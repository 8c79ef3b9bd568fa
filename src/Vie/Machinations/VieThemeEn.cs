/*
 * English counterpart of VieTheme, whose lists have the same lengths as the Dutch ones. The arrays
 * are static and returned by reference, so all instances share them.
 */
namespace Vie.Machinations
{
    public class VieThemeEn : MachTheme
    {
        private static readonly string[] DrainNames = { "Leave", "Eat" };
        private static readonly string[] SourceNames = { "Enter", "Give" };
        private static readonly string[] PoolNames = { "Vie", "Apples", "Bunnies", "Heart", "Bananas", "Cows" };
        private static readonly string[] ConverterNames = { "Swap", "Exchange" };

        /// <summary>
        /// As in VieTheme, the pool names are the only public list; the source, drain and converter
        /// lists stay protected.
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
