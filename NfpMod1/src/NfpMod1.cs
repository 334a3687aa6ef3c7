using System;
using Draberix.Class;

namespace NfpMod1
{
    public enum enmNfp { Inclusao=0, Retificacao=1,  Cancelamento=2}
    public enum enmTipoNp { Entrada = 0, Saida = 1 }
    public enum enmTipoFrete { Emitente=0, Destinatario=1 }
    public enum enmTrib { TribIntegral=0, Trib=1 }

    /// <summary>
    /// Each Rg method returns one pipe-separated line, and the record code is its first field. The
    /// operation type given here is written into every record 20 this instance builds.
    /// </summary>
    public class Modelo1
    {
        private enmNfp _Tipo = enmNfp.Inclusao;
        public Modelo1(enmNfp Tipo)
        {
            _Tipo = Tipo;
        }
        /// <summary>
        /// Strips only dots, slashes and hyphens, so spaces or other punctuation in the document
        /// number pass through unchanged.
        /// </summary>
        private string getCPF_CNPJ (string CPF_CNPJ)
        {
            return CPF_CNPJ.Replace(".", "").Replace("/", "").Replace("-", "");
        }
        /// <summary>
        /// Maps the operation type to its one-letter code. Any value outside the enum gives a
        /// single space.
        /// </summary>
        private string getTipo() 
        {
            try
            {
                switch (_Tipo)
                {
                    case enmNfp.Inclusao:
                        return "I";
                    case enmNfp.Retificacao:
                        return "R";
                    case enmNfp.Cancelamento:
                        return "C";
                    default:
                        return " ";
                }
            }
            catch 
            {
                return "";
            }
        }
        /// <summary>
        /// Builds a three-character code: a leading "0" plus the number formatted to two digits.
        /// For example, "5" becomes "005" and "20" becomes "020".
        /// </summary>
        private string getSitTrib(string Sit)
        {
            return "0" + (ConvertValue.ToString(ConvertValue.ToInt(Sit).ToString("00"), 2));
        }
        private string getTipoFrete(enmTipoFrete tp)
        {
            return tp == enmTipoFrete.Emitente ? "0" : "1";
        }


        //Identifica quando não tem separador.. Quando deve ser cortado o campo.
        private string Tmh(string Texto, int Max)
        {
            return ConvertValue.ToString(Texto, Max, '\0');
        }
        /// <summary>
        /// A length at or below Min is sent to ConvertValue with Min, a length over Max with Max,
        /// and anything in between is returned as is. With Min 15 and Max 255, a 40-character text
        /// passes unchanged and a 300-character text goes out with 255. Texto must not be null,
        /// because .Length would throw.
        /// </summary>
        private string Tmh(string Texto, int Min, int Max)
        {
            if (Texto.Length <= Min)
            {
                return ConvertValue.ToString(Texto, Min, '\0');
            }
            else if (Texto.Length > Max)
            {
                return ConvertValue.ToString(Texto, Max, '\0');
            }
            else
            {
                return Texto;
            }
        }

        /// <summary>
        /// Header record. Dates are day/month/year with no time part.
        /// </summary>
        public string Rg10(stR10 r)
        {
            return "10|" + //Código do Registro
                   "1,00|" + //Versão Registro 1
                   Tmh(getCPF_CNPJ(r.Cnpj), 14) + "|" + //CPF/CNPJ 1 t(14)
                    //Data Inicio 
                   r.DtInicio.ToString("dd/MM/yyyy") + "|" +
                   //Data Fim
                   r.DtFim.ToString("dd/MM/yyyy"); 
        }

        /// <summary>
        /// Invoice identification and recipient record. Every string field that is trimmed or has
        /// characters replaced must be non-null, or the call throws before any output is built.
        /// </summary>
        public string Rg20(stR20 r)
        {
            return "20|" +       //Código do Registro
                   getTipo() + "|" +  //Tipo de Operação
                   Tmh(r.JustCancel, 15,255) + "|" + //Justificativa do cancelamento
                   Tmh(r.DescrCfop.Trim()==""?"Venda Merc. Adiq/Rec. Terceiros": r.DescrCfop.Trim(),1,60)  + "|" +//Descrição CFOP
                   Tmh(r.Serie,1,3) +"|" +          //Serie
                   Tmh(r.NrNota.ToString(),1,9) + "|" +     //Número Nota Fiscal
                   //1 t(19)
                   r.DtEmissao.ToString("dd/MM/yyyy HH:mm:ss") +"|" +
                   //Data de Saida/Entrada
                    r.DtSaida.ToString("dd/MM/yyyy HH:mm:ss") + "|" +
                   //Tipo Nota (0-Entrada, 1-Saida)
                   (r.TipoNota == enmTipoNp.Entrada ? "0" : "1") + "|" +
                   //Código CFOP
                   Tmh(r.CodCfop.Trim() == "" ? "5102" : r.CodCfop.Trim(),4) + "|" +
                   //Inscrição Estadual do Substituto Tributário
                   Tmh(r.IEST.Replace(".", "").Trim(), 2,14) + "|" +
                   //1 n (15)
                   Tmh(r.IM, 1, 15) + "|" + //Inscrição Municipal do Destinatário
                   Tmh(getCPF_CNPJ(r.Destinatario.CPF_CNPJ),11,14) + "|" + //CPFt(14) Destinatário
                   Tmh(r.Destinatario.Nome, 1, 60) + "|" +//Nome Destinatário
                   Tmh(r.Destinatario.Logradouro.Trim() == "" ? "." : r.Destinatario.Logradouro.Trim(), 1, 60) + "|" + //Logradouro Destinatário
                   Tmh(r.Destinatario.Numero, 1, 60) + "|" + //Número do Logradouro Destinatário
                   Tmh(r.Destinatario.Complemento, 1, 60) + "|" + //Complemento endereço do destinatário 
                   Tmh(r.Destinatario.Bairro.Trim() == "" ? "." : r.Destinatario.Bairro.Trim(), 1, 60) + "|" + //Bairro do Destinatário
                   Tmh(r.Destinatario.Cidade.Trim() == "" ? "." : r.Destinatario.Cidade.Trim(), 1, 60) + "|" + //Cidade Destinatário 
                   Tmh(r.Destinatario.UF.Trim() == "" ? "SP" : r.Destinatario.UF.Trim(), 2) + "|" + //UF Destinatário 
                   Tmh(r.Destinatario.CEP.Replace("-", "").Trim(), 8) + "|" + //1 n(8) CEP Destinatário
                   Tmh(r.Destinatario.Pais, 1, 60) + "|" + //País Destinatário
                   Tmh(r.Destinatario.Telefone.Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim(), 1, 10) + "|" + //Telefone Destinatário
                   Tmh(r.Destinatario.IE.Replace(".", "").Trim(),0,14);//Inscrição Estadual do Destinatário
        }
        /// <summary>
        /// Item record. Numbers use ToString with the current culture, so the decimal separator
        /// depends on the machine's settings.
        /// </summary>
        public string Rg30(stR30 r)
        {
            return "30|" +//Código do Registro
                   Tmh(r.CodProduto, 1, 30) + "|" + //Código  Produto
                   Tmh (r.Descricao, 1, 120) + "|" +// Descrição Produto
                   Tmh(r.NCM,8) + "|" + //Código NCM
                   Tmh(r.Unidade, 1, 6) + "|" +      //Unidade Medida Produto
                   Tmh(r.Qtde.ToString("0.0000"), 12) + "|" +// Quantidade
                   Tmh(r.VlrUnitario.ToString("0.0000"), 16) + "|" +// Valor Unitário
                   Tmh((r.Qtde *r.VlrUnitario).ToString("0.00"),15) + "|" +//Valor Total em Produtos
                   getSitTrib(r.StTrib) + "|" + // CST Situação Tributária
                   Tmh(r.ICMS.Percent.ToString("0.00"), 5) + "|" + //Alíquota ICMS 
                   Tmh(r.IPI.Percent.ToString("0.00"), 5) + "|" + // Percentual IPI
                   Tmh(r.IPI.Value.ToString("0.00"),15); //Valor IPI
        }
        /// <summary>
        /// Totals record. Every amount is written with two decimals and fitted to 15 characters,
        /// including the ISS rate.
        /// </summary>
        public string Rg40 (stR40 r)
        {
            return "40|" + //Código do Registro
                   Tmh(r.BaseICMS.ToString("0.00"),15) + "|" + //Base de Cálculo do ICMS
                   Tmh(r.VlrICMS.ToString("0.00"),15) + "|" + //Valor do ICMS
                   Tmh(r.BaseSub.ToString("0.00"),15) + "|" + //Base de Cálculo do ICMS Substituição
                   Tmh(r.VlrSub.ToString("0.00"),15) + "|" + //Valor do ICMS Substituição
                   Tmh(r.VlrProd.ToString("0.00"),15) + "|" + //Valor dos Produtos
                   Tmh(r.VlrFrete.ToString("0.00"),15) + "|" + //Valor do Frete
                   Tmh(r.VlrSeguro.ToString("0.00"),15) + "|" + //Valor do Seguro
                   Tmh(r.VlrDesconto.ToString("0.00"),15) + "|" + //Valor do Desconto
                   Tmh(r.VlrIPI.ToString("0.00"),15) + "|" + //Valor do IPI
                   Tmh(r.VlrOutrasDesp.ToString("0.00"),15) + "|" + //Outras Desepesas Aduaneiras
                   Tmh(r.VlrNf.ToString("0.00"),15) + "|" + //Valor total da Nota Fiscal
                   Tmh(r.VlrServico.ToString("0.00"),15) + "|" + //Valor Total dos Serviços
                   Tmh(r.ISS.Percent.ToString("0.00"),15) + "|" + //Valor Alíquota de ISS
                   Tmh(r.ISS.Value.ToString("0.00"),15); //Valor retido ou Incluso
        }

        /// <summary>
        /// Transport record. Every string field, including the carrier sub-structure, must be
        /// non-null.
        /// </summary>
        public string Rg50(stR50 r)
        {
            return "50|" +//Código do Registro
                   getTipoFrete(r.TipoFrete) + "|" + //Tipo de Frete
                   Tmh(getCPF_CNPJ(r.Transportadora.CNPJ_CPF), 11, 14) + "|" + //CNPJ/CPF Transportadora 1 t(14)
                   Tmh(r.Transportadora.Nome, 1, 60) + "|" + //Nome Transportadora
                   Tmh(r.Transportadora.IE.Replace(".", "").Trim(), 2, 14) + "|" + //I.E Transportadora
                   Tmh(r.Transportadora.Endereco, 1, 60) + "|" + //Endereco da Transportadora
                   Tmh(r.Transportadora.Cidade, 1, 60) + "|" + //Cidade da Transportadora
                   Tmh(r.Transportadora.UF, 2) + "|" + //UF da Transportadora
                   Tmh(r.Placa, 1, 8) + "|" + //Placa do Veículo
                   Tmh(r.UFPlaca, 2) + "|" + //UF da Placa
                   Tmh(r.Volumes, 15) + "|" + //Quantidade Volumes
                   Tmh(r.Especie, 1, 60) + "|" + //Espécie dos Volumes
                   Tmh(r.Marca, 1, 60) + "|" + //Marca dos Volumes
                   Tmh(r.NumVol, 1, 60) + "|" + //Número dos Volumes
                   Tmh(r.PesoLiquido.ToString("0.000"), 15) + "|" + //Peso Líquido dos Produtos
                   Tmh(r.PesoBruto.ToString("0.000"), 15); //Peso Bruto dos Produtos
        }

        /// <summary>
        /// Remarks record. Line breaks are removed so that each field stays on the one output line.
        /// </summary>
        public string Rg60(stR60 r)
        {
            return "60|" + //Código do Registro
                   Tmh(r.DadosFatura.Replace("\n","").Replace("\r", ""),1,256) + "|" + //Dados da Fatura
                   Tmh(r.InfoFisco.Replace("\n", "").Replace("\r", ""), 1, 256) + "|" + //Informação para o Fisco
                   Tmh(r.InfoContribuinte.Replace("\n", "").Replace("\r", ""), 1, 5000) + "|"; //Informação para o Contribuinte
        }

        /// <summary>
        /// Closing record with the count of each record type. Each count is zero-padded to five
        /// digits, so 7 becomes "00007". The caller must supply counts that match the lines
        /// actually written.
        /// </summary>
        public string Rg90(stR90 r)
        {
            return "90|" + //Código do Registro 
                   Tmh(r.QtdeR20.ToString("00000"), 5) + "|" + //Quantidades de registros 20 do arquivo
                   Tmh(r.QtdeR30.ToString("00000"), 5) + "|" + //Quantidades de registros 30 do arquivo
                   Tmh(r.QtdeR40.ToString("00000"), 5) + "|" +  //Quantidades de registros 40 do arquivo
                   Tmh(r.QtdeR50.ToString("00000"), 5) + "|" + //Quantidades de registros 50 do arquivo
                   Tmh(r.QtdeR60.ToString("00000"), 5); //Quantidades de registros 60 do arquivo
        }
    }

    public struct stR10 //Inicio
    {
        public string Cnpj;
        public DateTime DtInicio;
        public DateTime DtFim;
    }

    public struct stR20 //Identificação
    {
        public string JustCancel;
        public string DescrCfop;
        public string Serie;
        public int NrNota;
        public DateTime DtEmissao;
        public DateTime DtSaida;
        public enmTipoNp TipoNota;
        public string CodCfop;
        public string IEST;
        public string IM;
        public stR20Destinatario Destinatario;
    }

    public struct stR20Destinatario //Endereços do Destinatário.
    {
        public string CPF_CNPJ;
        public string Nome;
        public string Logradouro;
        public string Numero;
        public string Complemento;
        public string Bairro;
        public string Cidade;
        public string UF;
        public string CEP;
        public string Pais;
        public string Telefone;
        public string IE;
    }

    public struct stR30 //Produtos/Serviços
    {
        public string CodProduto;
        public string Descricao;
        public string NCM;
        public string Unidade;
        public decimal Qtde;
        public decimal VlrUnitario;
        /// <summary>
        /// Not read by Rg30. The item total there is recomputed.
        /// </summary>
        public decimal VlrTotal;
        public string StTrib;
        public DecimalType ICMS; // Representa a Aliquota
        public DecimalType IPI; //Aliquota e Valor
    }

    public struct stR40 //Totais
    {
        public decimal BaseICMS;
        public decimal VlrICMS;
        public decimal BaseSub;
        public decimal VlrSub;
        public decimal VlrProd;
        public decimal VlrFrete;
        public decimal VlrSeguro;
        public decimal VlrDesconto;
        public decimal VlrIPI;
        public decimal VlrOutrasDesp;
        public decimal VlrNf;
        public decimal VlrServico;
        public DecimalType ISS; //Aliquota e Valor
    }

    public struct stR50
    {
        public enmTipoFrete TipoFrete;
        public stR50Transp Transportadora;
        public string Placa;
        public string UFPlaca;
        /// <summary>
        /// Kept as text and fitted to 15 characters. It is not formatted as a number.
        /// </summary>
        public string Volumes;
        public string Especie;
        public string Marca;
        public string NumVol;
        public decimal PesoLiquido;
        public decimal PesoBruto;
    }

    public struct stR50Transp //Transporte
    {
        public string CNPJ_CPF;
        public string Nome;
        public string IE;
        public string Endereco;
        public string Cidade;
        public string UF;
    }

    public struct stR60 //Observações
    {
        public string DadosFatura;
        public string InfoFisco;
        public string InfoContribuinte;
    }

    public struct stR90
    {
        public int QtdeR20;
        public int QtdeR30;
        public int QtdeR40;
        public int QtdeR50;
        public int QtdeR60;
    }
}
