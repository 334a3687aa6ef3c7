using System.Windows.Forms;

using Draberix.Database.DataBases;
using Draberix.Functions;
using Draberix.Beldelin.Entity.Entities.DBSOLUS.SAF;

using frm = Draberix.Forms;
using k = Draberix.Beldelin.Param.Functions.RegistrosEstatisticos;
using ke = Draberix.Beldelin.Param.Functions.RegistrosEstatisticos;
using kl = Draberix.Beldelin.Param.Functions.RegistroLogErros;
using Draberix.Beldelin.Entity.Entities.DBSOLUS;
using Draberix.Database.DataBases.Param;
using Draberix.LogEvents;

namespace Draberix.Beldelin.EFD.IcmsIpi {
  /// <summary>
  /// Representa o REGISTRO BLOCO C
  /// </summary>
  public sealed partial class BLOCO_C {
    /// <summary>
    /// Representa o registro C500 da EFD ICMS e IPI
    /// </summary>
    public partial struct RC500 {
      #region registro
      /// <summary>
      /// Valor Total do documento fiscal
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal VL_DOC
      {
        get { return _VL_DOC; }
        set { _VL_DOC = value; }
      }
      /// <summary>
      /// Valor Total do desconto
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_DESC
      {
        get { return _VL_DESC; }
        set { _VL_DESC = value; }
      }
      /// <summary>
      /// Valor total fornecido e/ou serviços
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_FORN
      {
        get { return _VL_FORN; }
        set { _VL_FORN = value; }
      }
      /// <summary>
      /// Valor total dos serviços não tributados pelo ICMS
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_SERV_NT
      {
        get { return _VL_SERV_NT; }
        set { _VL_SERV_NT = value; }
      }
      /// <summary>
      /// Valor total cobrado em nome de tearceiros
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_TERC
      {
        get { return _VL_TERC; }
        set { _VL_TERC = value; }
      }
      /// <summary>
      /// Valor total de despesas acessórais
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_DA
      {
        get { return _VL_DA; }
        set { _VL_DA = value; }
      }
      /// <summary>
      /// Valor acumulado da base de cálculo do ICMS
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_BC_ICMS
      {
        get { return _VL_BC_ICMS; }
        set { _VL_BC_ICMS = value; }
      }
      /// <summary>
      /// Valor acumulado do ICMS
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_ICMS
      {
        get { return _VL_ICMS; }
        set { _VL_ICMS = value; }
      }
      /// <summary>
      /// Valor acumulado da base de cálculo do ICMS substituição tributária
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_BC_ICMS_ST
      {
        get { return _VL_BC_ICMS_ST; }
        set { _VL_BC_ICMS_ST = value; }
      }
      /// <summary>
      /// Valor acumulado do ICMS em substituição tributária
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_ICMS_ST
      {
        get { return _VL_ICMS_ST; }
        set { _VL_ICMS_ST = value; }
      }
      /// <summary>
      /// Código de informção complementar do documento fiscal
      /// </summary>
      [R(FieldType.Alphanumeric, 6, false, -1)]
      public string COD_INF
      {
        get { return _COD_INF; }
        set { _COD_INF = value; }
      }
      /// <summary>
      /// Valor acumulado do PIS
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_PIS
      {
        get { return _VL_PIS; }
        set { _VL_PIS = value; }
      }
      /// <summary>
      /// Valor acumulado do COFINS
      /// </summary>
      [R(FieldType.Numeric, -1, false, 2)]
      public decimal? VL_COFINS
      {
        get { return _VL_COFINS; }
        set { _VL_COFINS = value; }
      }
      /// <summary>
      /// Tipo de ligação - (campo criado em vigor a partir de 01/01/2012)
      /// </summary>
      [R(FieldType.Alphanumeric, 1, true, -1)]
      public string TP_LIGACAO
      {
        get { return _TP_LIGACAO; }
        set { _TP_LIGACAO = value; }
      }
      /// <summary>
      /// Código do grupo de tensão - (campo criado em vigor a partir de 01/01/2012)
      /// </summary>
      [R(FieldType.Alphanumeric, 2, true, -1)]
      public string COD_GRUPO_TENSAO
      {
        get { return _COD_GRUPO_TENSAO; }
        set { _COD_GRUPO_TENSAO = value; }
      }
      /// <summary>
      /// Chave da Nota Fiscal Eletrônica
      /// </summary>
      [R(FieldType.Numeric, 44, false, -1)]
      public string CHV_DOCe
      {
        get { return _CHV_DOCe; }
        set { _CHV_DOCe = value; }
      }
      /// <summary>
      /// Finalidade de emissão da NF
      /// </summary>
      [R(FieldType.Alphanumeric, 1, false, -1)]
      public string FIN_DOCe
      {
        get { return _FIN_DOCe; }
        set { _FIN_DOCe = value; }
      }
      /// <summary>
      /// Chave da NFe Referenciada
      /// </summary>
      [R(FieldType.Numeric, 44, false, -1)]
      public string CHV_DOCe_REF
      {
        get { return _CHV_DOCe_REF; }
        set { _CHV_DOCe_REF = value; }
      }
      /// <summary>
      /// Indicador do destino da operação
      /// </summary>
      [R(FieldType.Numeric, 1, false, -1)]
      public string IND_DEST
      {
        get { return _IND_DEST; }
        set { _IND_DEST = value; }
      }
      /// <summary>
      /// Município de destino da operação conforme tabela do IBGE
      /// </summary>
      [R(FieldType.Numeric, 7, false, -1)]
      public string COD_MUN_DEST
      {
        get { return _COD_MUN_DEST; }
        set { _COD_MUN_DEST = value; }
      }
      /// <summary>
      /// Código da conta analítica contábil
      /// </summary>
      [R(FieldType.Alphanumeric, 44, false, -1)]
      public string COD_CTA
      {
        get { return _COD_CTA; }
        set { _COD_CTA = value; }
      }      
      /// <summary>
      /// Cria a linha Texto do Registro
      /// </summary>
      public string LINHA
      {
        get
        {
          // ArquivoDigital is built from this struct, so each Add takes the value of the member
          // with that name from this record.
          ArquivoDigital _txt = new ArquivoDigital(this);
          // The order of these Add calls is the order of the fields in the output line, so a field
          // must be added here at its place in the layout, not at the end.
          _txt.Add("REG");
          _txt.Add("IND_OPER");
          _txt.Add("IND_EMIT");
          _txt.Add("COD_PART");
          _txt.Add("COD_MOD");
          _txt.Add("COD_SIT");
          _txt.Add("SER");
          _txt.Add("SUB");
          _txt.Add("COD_CONS");
          _txt.Add("NUM_DOC");

          // Fields REG through NUM_DOC and DT_DOC, DT_E_S are added by name here but are not
          // declared in this part of the struct, so they must exist in another part of the partial
          // RC500.
          _txt.Add("DT_DOC");
          _txt.Add("DT_E_S");
          _txt.Add("VL_DOC");
          _txt.Add("VL_DESC");
          _txt.Add("VL_FORN");
          _txt.Add("VL_SERV_NT");
          _txt.Add("VL_TERC");
          _txt.Add("VL_DA");
          _txt.Add("VL_BC_ICMS");
          _txt.Add("VL_ICMS");

          _txt.Add("VL_BC_ICMS_ST");
          _txt.Add("VL_ICMS_ST");
          _txt.Add("COD_INF");
          _txt.Add("VL_PIS");
          _txt.Add("VL_COFINS");
          // TP_LIGACAO and COD_GRUPO_TENSAO are the only fields of this record marked true in
          // their R attribute, unlike the others added around them.
          _txt.Add("TP_LIGACAO");
          _txt.Add("COD_GRUPO_TENSAO");
          // CHV_DOCe and CHV_DOCe_REF are strings marked Numeric with length 44, so they are held
          // as text and not converted to a number.
          _txt.Add("CHV_DOCe");
          _txt.Add("FIN_DOCe");
          _txt.Add("CHV_DOCe_REF");
          _txt.Add("IND_DEST");
          _txt.Add("COD_MUN_DEST");
          _txt.Add("COD_CTA");
          return _txt.ToString();
        }
      }
      #endregion
    }
    /// <summary>
    /// Representa o registro C990 do bloco C
    /// </summary>
    public struct RC990 {
      /// <summary>
      /// Retorna o nome do registro
      /// </summary>
      [R(FieldType.Alphanumeric, 4, true, -1)]
      public string REG
      {
        // The record name is fixed, so REG has no setter and every C990 line starts with C990.
        get { return "C990"; }
      }

      /// <summary>
      /// Controla a ordem de atualização  do Estatistico
      /// </summary>
      public int FK { get; set; }
      /// <summary>
      /// Controla a ordem de atualização  do Estatistico
      /// </summary>
      public int PK { get; set; }

      /// <summary>
      /// Quantidade total de linhas do Bloco C
      /// </summary>
      [R(FieldType.Numeric, -1, false, -1)]
      public int QTD_LIN_C
      {
        // This value is only stored; nothing in this struct counts lines, so the caller must set
        // the block C line total before LINHA is read.
        get { return _QTD_LIN_C; }
        set { _QTD_LIN_C = value; }
      }
      int _QTD_LIN_C;
      /// <summary>
      /// Cria a linha Texto do Registro
      /// </summary>
      public string LINHA
      {
        get
        {
          // Only REG and QTD_LIN_C go into the C990 line; FK and PK have no R attribute and are
          // never added, so they stay out of the file text.
          ArquivoDigital _txt = new ArquivoDigital(this);
          _txt.Add("REG");
          _txt.Add("QTD_LIN_C");
          return _txt.ToString();
        }
      }
    }

    /// <summary>
    /// The order of these members sets their integer values, from TA as 0 up to CAN_T and CAN_O, so
    /// a new member must go at the end if stored or compared values depend on the numbers.
    /// </summary>
    public enum enumTotECF
    {
      TA,
      TB,
      TC,
      TD,
      TE,
      TF,
      TG,
      TH,
      TI,
      TJ,
      TK,
      TL,
      TM,
      TN,
      TO,
      TP,
      F1,
      I1,
      N1,
      OPNF,
      DT,
      DO,
      AT,
      AO,
      CAN_T,
      CAN_O
    }
  }
}
