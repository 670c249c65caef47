namespace GALRARIX
{
    internal class BuildBumber
    {
        public const string BuildNumberStr = "7.08.000.250";

        /// <summary>
        /// Defined from the build number, so editing that one constant updates both values.
        /// </summary>
        public const string BuildNumberStampStr = BuildNumberStr;

        public const int TimeBomb = 0;

        public const string CompagnyNameStr = "Northwind Corp.";
        public const string ProductStr = "Maitre'D Suite";
        public const string CopyrightStr = "Copyright © 2005-2019 Northwind Corp.";
        public const string TradeMarkStr = "All Right Reserved";

    }
}
