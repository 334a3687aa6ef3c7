using System.Collections.Generic;
using System.Linq;
using Draberix.Class;

namespace Draberix.Beldelin.FindProd.Classes
{
    public enum tipoRateioItem
    {
        ratearFrete,
        ratearSeguro
    }

    public enum tipoValorRateio
    {
        rateioNormal
    }

    /// <summary>
    /// A product as an item of a sale or invoice: quantity, values and the shares of the note's
    /// freight, insurance, discount and surcharge that fall to it.
    /// </summary>
    public class Prod
    {
        public decimal Qtde { get; set; }
        public decimal VlrVenda { get; set; }
        public decimal VlrTotal { get; set; }
        public decimal PERCPIS { get; set; }
        public decimal PERCCOFINS { get; set; }
        public bool Ativo { get; set; } = true;
        public int idRef { get; set; }
        public DecimalType ICMS { get; } = new DecimalType(enmCalcType.Round, 2);
        public DecimalType Frete { get; } = new DecimalType(enmCalcType.Round, 2);
        public DecimalType Seguro { get; } = new DecimalType(enmCalcType.Round, 2);
        public DecimalType Desconto { get; } = new DecimalType(enmCalcType.Round, 2);
        public DecimalType Acrescimo { get; } = new DecimalType(enmCalcType.Round, 2);
    }

    /// <summary>
    /// Splits a value over items in proportion to their totals; the last item takes what the
    /// cut leaves, so the shares add up to the value.
    /// </summary>
    internal static class Rateio
    {
        public static void Ratear(List<Prod> itens, decimal valor, enmCalcType tipo, System.Func<Prod, DecimalType> parte)
        {
            decimal total = itens.Sum(p => p.VlrTotal), resto = valor;
            for (int i = 0; i < itens.Count; i++)
            {
                decimal v = i == itens.Count - 1 ? resto
                    : total == 0 ? 0 : ConvertValue.ToDecimal(valor * itens[i].VlrTotal / total, tipo, 2);
                parte(itens[i]).Value = v;
                resto -= v;
            }
        }
    }

    public class RateioBO
    {
        public void RatearValorItens(ref List<Prod> itens, tipoRateioItem tipo, decimal valor, enmCalcType calculo)
        {
            Rateio.Ratear(itens, valor, calculo, p => tipo == tipoRateioItem.ratearFrete ? p.Frete : p.Seguro);
        }
    }

    /// <summary>
    /// Splits a sale's discount and surcharge over its active items.
    /// </summary>
    public class bsDescontoAcrescimo
    {
        public void ratearAcrescimoItens(decimal valor, tipoValorRateio tipo, ref List<Prod> itens)
        {
            Rateio.Ratear(itens.Where(p => p.Ativo).ToList(), valor, enmCalcType.Round, p => p.Acrescimo);
        }

        public void ratearDescontoItens(decimal valor, tipoValorRateio tipo, ref List<Prod> itens)
        {
            Rateio.Ratear(itens.Where(p => p.Ativo).ToList(), valor, enmCalcType.Round, p => p.Desconto);
        }
    }
}
