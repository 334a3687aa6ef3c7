namespace Draberix.Class
{
    /// <summary>
    /// A rate and the value it gives over a base, kept to a number of decimal places.
    /// </summary>
    public class DecimalType
    {
        private readonly enmCalcType tipo;
        private readonly int casas;

        public decimal Percent { get; set; }
        public decimal Value { get; set; }

        public DecimalType(enmCalcType tipoCalculo, int casasDecimais)
        {
            tipo = tipoCalculo;
            casas = casasDecimais;
        }

        /// <summary>
        /// Value becomes Percent % of the base.
        /// </summary>
        public decimal CalcValue(decimal baseCalculo)
        {
            Value = ConvertValue.ToDecimal(baseCalculo * Percent / 100m, tipo, casas);
            return Value;
        }
    }
}
