namespace Draberix.Beldelin.EFD.IcmsIpi.wsNFe {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSSN900 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string codigoSituacaoOperacaoSimplesNacionalField;
        
        private int iCMS_ModalidadeBaseCalculoField;
        
        private string iCMS_ValorBaseCalculoField;
        
        private string iCMS_PctReducaoBCField;
        
        private string iCMS_AliquotaImpostoField;
        
        private string iCMS_ValorICMSField;
        
        private int iCMS_ModalidadeBaseCalculoSubTribField;
        
        private string iCMS_PctMargemValorAdicionadoField;
        
        private string iCMS_PctReducaoBC_STField;
        
        private string iCMS_VlrBC_STField;
        
        private string iCMS_Aliquota_STField;
        
        private string iCMS_Vlr_STField;
        
        private string aliquotaCalculoCreditoSimplesNacinalField;
        
        private string valorCreditoIcmsSimplesNacionalField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string CodigoSituacaoOperacaoSimplesNacional {
            get {
                return this.codigoSituacaoOperacaoSimplesNacionalField;
            }
            set {
                this.codigoSituacaoOperacaoSimplesNacionalField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculo {
            get {
                return this.iCMS_ModalidadeBaseCalculoField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoField = value;
            }
        }
        
        public string ICMS_ValorBaseCalculo {
            get {
                return this.iCMS_ValorBaseCalculoField;
            }
            set {
                this.iCMS_ValorBaseCalculoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC {
            get {
                return this.iCMS_PctReducaoBCField;
            }
            set {
                this.iCMS_PctReducaoBCField = value;
            }
        }
        
        public string ICMS_AliquotaImposto {
            get {
                return this.iCMS_AliquotaImpostoField;
            }
            set {
                this.iCMS_AliquotaImpostoField = value;
            }
        }
        
        public string ICMS_ValorICMS {
            get {
                return this.iCMS_ValorICMSField;
            }
            set {
                this.iCMS_ValorICMSField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculoSubTrib {
            get {
                return this.iCMS_ModalidadeBaseCalculoSubTribField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoSubTribField = value;
            }
        }
        
        public string ICMS_PctMargemValorAdicionado {
            get {
                return this.iCMS_PctMargemValorAdicionadoField;
            }
            set {
                this.iCMS_PctMargemValorAdicionadoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC_ST {
            get {
                return this.iCMS_PctReducaoBC_STField;
            }
            set {
                this.iCMS_PctReducaoBC_STField = value;
            }
        }
        
        public string ICMS_VlrBC_ST {
            get {
                return this.iCMS_VlrBC_STField;
            }
            set {
                this.iCMS_VlrBC_STField = value;
            }
        }
        
        public string ICMS_Aliquota_ST {
            get {
                return this.iCMS_Aliquota_STField;
            }
            set {
                this.iCMS_Aliquota_STField = value;
            }
        }
        
        public string ICMS_Vlr_ST {
            get {
                return this.iCMS_Vlr_STField;
            }
            set {
                this.iCMS_Vlr_STField = value;
            }
        }
        
        public string AliquotaCalculoCreditoSimplesNacinal {
            get {
                return this.aliquotaCalculoCreditoSimplesNacinalField;
            }
            set {
                this.aliquotaCalculoCreditoSimplesNacinalField = value;
            }
        }
        
        public string ValorCreditoIcmsSimplesNacional {
            get {
                return this.valorCreditoIcmsSimplesNacionalField;
            }
            set {
                this.valorCreditoIcmsSimplesNacionalField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSSN500 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string codigoSituacaoOperacaoSimplesNacionalField;
        
        private string iCMS_valorBC_ST_retidoField;
        
        private string iCMS_valor_ST_retidoField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string CodigoSituacaoOperacaoSimplesNacional {
            get {
                return this.codigoSituacaoOperacaoSimplesNacionalField;
            }
            set {
                this.codigoSituacaoOperacaoSimplesNacionalField = value;
            }
        }
        
        public string ICMS_valorBC_ST_retido {
            get {
                return this.iCMS_valorBC_ST_retidoField;
            }
            set {
                this.iCMS_valorBC_ST_retidoField = value;
            }
        }
        
        public string ICMS_valor_ST_retido {
            get {
                return this.iCMS_valor_ST_retidoField;
            }
            set {
                this.iCMS_valor_ST_retidoField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSSN202_203 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string codigoSituacaoOperacaoSimplesNacionalField;
        
        private int iCMS_ModalidadeBaseCalculoSubTribField;
        
        private string iCMS_PctMargemValorAdicionadoField;
        
        private string iCMS_PctReducaoBC_STField;
        
        private string iCMS_VlrBC_STField;
        
        private string iCMS_Aliquota_STField;
        
        private string iCMS_Vlr_STField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string CodigoSituacaoOperacaoSimplesNacional {
            get {
                return this.codigoSituacaoOperacaoSimplesNacionalField;
            }
            set {
                this.codigoSituacaoOperacaoSimplesNacionalField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculoSubTrib {
            get {
                return this.iCMS_ModalidadeBaseCalculoSubTribField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoSubTribField = value;
            }
        }
        
        public string ICMS_PctMargemValorAdicionado {
            get {
                return this.iCMS_PctMargemValorAdicionadoField;
            }
            set {
                this.iCMS_PctMargemValorAdicionadoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC_ST {
            get {
                return this.iCMS_PctReducaoBC_STField;
            }
            set {
                this.iCMS_PctReducaoBC_STField = value;
            }
        }
        
        public string ICMS_VlrBC_ST {
            get {
                return this.iCMS_VlrBC_STField;
            }
            set {
                this.iCMS_VlrBC_STField = value;
            }
        }
        
        public string ICMS_Aliquota_ST {
            get {
                return this.iCMS_Aliquota_STField;
            }
            set {
                this.iCMS_Aliquota_STField = value;
            }
        }
        
        public string ICMS_Vlr_ST {
            get {
                return this.iCMS_Vlr_STField;
            }
            set {
                this.iCMS_Vlr_STField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSSN201 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string codigoSituacaoOperacaoSimplesNacionalField;
        
        private int iCMS_ModalidadeBaseCalculoSubTribField;
        
        private string iCMS_PctMargemValorAdicionadoField;
        
        private string iCMS_PctReducaoBC_STField;
        
        private string iCMS_VlrBC_STField;
        
        private string iCMS_Aliquota_STField;
        
        private string iCMS_Vlr_STField;
        
        private string aliquotaCalculoCreditoSimplesNacinalField;
        
        private string valorCreditoIcmsSimplesNacionalField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string CodigoSituacaoOperacaoSimplesNacional {
            get {
                return this.codigoSituacaoOperacaoSimplesNacionalField;
            }
            set {
                this.codigoSituacaoOperacaoSimplesNacionalField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculoSubTrib {
            get {
                return this.iCMS_ModalidadeBaseCalculoSubTribField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoSubTribField = value;
            }
        }
        
        public string ICMS_PctMargemValorAdicionado {
            get {
                return this.iCMS_PctMargemValorAdicionadoField;
            }
            set {
                this.iCMS_PctMargemValorAdicionadoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC_ST {
            get {
                return this.iCMS_PctReducaoBC_STField;
            }
            set {
                this.iCMS_PctReducaoBC_STField = value;
            }
        }
        
        public string ICMS_VlrBC_ST {
            get {
                return this.iCMS_VlrBC_STField;
            }
            set {
                this.iCMS_VlrBC_STField = value;
            }
        }
        
        public string ICMS_Aliquota_ST {
            get {
                return this.iCMS_Aliquota_STField;
            }
            set {
                this.iCMS_Aliquota_STField = value;
            }
        }
        
        public string ICMS_Vlr_ST {
            get {
                return this.iCMS_Vlr_STField;
            }
            set {
                this.iCMS_Vlr_STField = value;
            }
        }
        
        public string AliquotaCalculoCreditoSimplesNacinal {
            get {
                return this.aliquotaCalculoCreditoSimplesNacinalField;
            }
            set {
                this.aliquotaCalculoCreditoSimplesNacinalField = value;
            }
        }
        
        public string ValorCreditoIcmsSimplesNacional {
            get {
                return this.valorCreditoIcmsSimplesNacionalField;
            }
            set {
                this.valorCreditoIcmsSimplesNacionalField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSSN102_103_300_400 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string codigoSituacaoOperacaoSimplesNacionalField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string CodigoSituacaoOperacaoSimplesNacional {
            get {
                return this.codigoSituacaoOperacaoSimplesNacionalField;
            }
            set {
                this.codigoSituacaoOperacaoSimplesNacionalField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSSN101 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string codigoSituacaoOperacaoSimplesNacionalField;
        
        private string aliquotaCalculoCreditoSimplesNacionalField;
        
        private string iCMS_ValorCreditoSimplesNacionalField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string CodigoSituacaoOperacaoSimplesNacional {
            get {
                return this.codigoSituacaoOperacaoSimplesNacionalField;
            }
            set {
                this.codigoSituacaoOperacaoSimplesNacionalField = value;
            }
        }
        
        public string AliquotaCalculoCreditoSimplesNacional {
            get {
                return this.aliquotaCalculoCreditoSimplesNacionalField;
            }
            set {
                this.aliquotaCalculoCreditoSimplesNacionalField = value;
            }
        }
        
        public string ICMS_ValorCreditoSimplesNacional {
            get {
                return this.iCMS_ValorCreditoSimplesNacionalField;
            }
            set {
                this.iCMS_ValorCreditoSimplesNacionalField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSSt {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string iCMS_CodigosTributacaoICMSField;
        
        private string iCMS_valorBC_ST_retidoField;
        
        private string iCMS_valor_ST_retidoField;

        private string iCMS_valorBC_ST_UFField;

        private string iCMS_valor_ST_UFField;

        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string ICMS_CodigosTributacaoICMS {
            get {
                return this.iCMS_CodigosTributacaoICMSField;
            }
            set {
                this.iCMS_CodigosTributacaoICMSField = value;
            }
        }
        
        public string ICMS_valorBC_ST_retido {
            get {
                return this.iCMS_valorBC_ST_retidoField;
            }
            set {
                this.iCMS_valorBC_ST_retidoField = value;
            }
        }
        
        public string ICMS_valor_ST_retido {
            get {
                return this.iCMS_valor_ST_retidoField;
            }
            set {
                this.iCMS_valor_ST_retidoField = value;
            }
        }

        public string ICMS_valorBC_ST_UF {
            get {
                return this.iCMS_valorBC_ST_UFField;
            }
            set {
                this.iCMS_valorBC_ST_UFField = value;
            }
        }

        public string ICMS_valor_ST_UF {
            get {
                return this.iCMS_valor_ST_UFField;
            }
            set {
                this.iCMS_valor_ST_UFField = value;
            }
        }

        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMSPart {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string iCMS_CodigoTributacaoICMSField;
        
        private int iCMS_ModalidadeBaseCalculoField;
        
        private string iCMS_ValorBaseCalculoField;
        
        private string iCMS_PctReducaoBCField;
        
        private string iCMS_AliquotaImpostoField;
        
        private string iCMS_ValorICMSField;
        
        private int iCMS_ModalidadeBaseCalculoSubTribField;
        
        private string iCMS_PctMargemValorAdicionadoField;
        
        private string iCMS_PctReducaoBC_STField;
        
        private string iCMS_VlrBC_STField;
        
        private string iCMS_Aliquota_STField;
        
        private string iCMS_Vlr_STField;
        
        private string iCMS_PctDeterminacaoValorBCField;
        
        private string iCMS_UF_STField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string ICMS_CodigoTributacaoICMS {
            get {
                return this.iCMS_CodigoTributacaoICMSField;
            }
            set {
                this.iCMS_CodigoTributacaoICMSField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculo {
            get {
                return this.iCMS_ModalidadeBaseCalculoField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoField = value;
            }
        }
        
        public string ICMS_ValorBaseCalculo {
            get {
                return this.iCMS_ValorBaseCalculoField;
            }
            set {
                this.iCMS_ValorBaseCalculoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC {
            get {
                return this.iCMS_PctReducaoBCField;
            }
            set {
                this.iCMS_PctReducaoBCField = value;
            }
        }
        
        public string ICMS_AliquotaImposto {
            get {
                return this.iCMS_AliquotaImpostoField;
            }
            set {
                this.iCMS_AliquotaImpostoField = value;
            }
        }
        
        public string ICMS_ValorICMS {
            get {
                return this.iCMS_ValorICMSField;
            }
            set {
                this.iCMS_ValorICMSField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculoSubTrib {
            get {
                return this.iCMS_ModalidadeBaseCalculoSubTribField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoSubTribField = value;
            }
        }
        
        public string ICMS_PctMargemValorAdicionado {
            get {
                return this.iCMS_PctMargemValorAdicionadoField;
            }
            set {
                this.iCMS_PctMargemValorAdicionadoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC_ST {
            get {
                return this.iCMS_PctReducaoBC_STField;
            }
            set {
                this.iCMS_PctReducaoBC_STField = value;
            }
        }
        
        public string ICMS_VlrBC_ST {
            get {
                return this.iCMS_VlrBC_STField;
            }
            set {
                this.iCMS_VlrBC_STField = value;
            }
        }
        
        public string ICMS_Aliquota_ST {
            get {
                return this.iCMS_Aliquota_STField;
            }
            set {
                this.iCMS_Aliquota_STField = value;
            }
        }
        
        public string ICMS_Vlr_ST {
            get {
                return this.iCMS_Vlr_STField;
            }
            set {
                this.iCMS_Vlr_STField = value;
            }
        }
        
        public string ICMS_PctDeterminacaoValorBC {
            get {
                return this.iCMS_PctDeterminacaoValorBCField;
            }
            set {
                this.iCMS_PctDeterminacaoValorBCField = value;
            }
        }
        
        public string ICMS_UF_ST {
            get {
                return this.iCMS_UF_STField;
            }
            set {
                this.iCMS_UF_STField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMS90 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string iCMS_CodigosTributacaoICMSField;
        
        private int iCMS_ModalidadeBaseCalculoField;
        
        private string iCMS_ValorBaseCalculoField;
        
        private string iCMS_PctReducaoBCField;
        
        private string iCMS_AliquotaImpostoField;
        
        private string iCMS_ValorICMSField;
        
        private int iCMS_ModalidadeBaseCalculoSubTribField;
        
        private string iCMS_PctMargemValorAdicionadoField;
        
        private string iCMS_PctReducaoBC_STField;
        
        private string iCMS_VlrBC_STField;
        
        private string iCMS_Aliquota_STField;
        
        private string iCMS_Vlr_STField;
        
        private int iCMS_IdField;

        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string ICMS_CodigosTributacaoICMS {
            get {
                return this.iCMS_CodigosTributacaoICMSField;
            }
            set {
                this.iCMS_CodigosTributacaoICMSField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculo {
            get {
                return this.iCMS_ModalidadeBaseCalculoField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoField = value;
            }
        }
        
        public string ICMS_ValorBaseCalculo {
            get {
                return this.iCMS_ValorBaseCalculoField;
            }
            set {
                this.iCMS_ValorBaseCalculoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC {
            get {
                return this.iCMS_PctReducaoBCField;
            }
            set {
                this.iCMS_PctReducaoBCField = value;
            }
        }
        
        public string ICMS_AliquotaImposto {
            get {
                return this.iCMS_AliquotaImpostoField;
            }
            set {
                this.iCMS_AliquotaImpostoField = value;
            }
        }
        
        public string ICMS_ValorICMS {
            get {
                return this.iCMS_ValorICMSField;
            }
            set {
                this.iCMS_ValorICMSField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculoSubTrib {
            get {
                return this.iCMS_ModalidadeBaseCalculoSubTribField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoSubTribField = value;
            }
        }
        
        public string ICMS_PctMargemValorAdicionado {
            get {
                return this.iCMS_PctMargemValorAdicionadoField;
            }
            set {
                this.iCMS_PctMargemValorAdicionadoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC_ST {
            get {
                return this.iCMS_PctReducaoBC_STField;
            }
            set {
                this.iCMS_PctReducaoBC_STField = value;
            }
        }
        
        public string ICMS_VlrBC_ST {
            get {
                return this.iCMS_VlrBC_STField;
            }
            set {
                this.iCMS_VlrBC_STField = value;
            }
        }
        
        public string ICMS_Aliquota_ST {
            get {
                return this.iCMS_Aliquota_STField;
            }
            set {
                this.iCMS_Aliquota_STField = value;
            }
        }
        
        public string ICMS_Vlr_ST {
            get {
                return this.iCMS_Vlr_STField;
            }
            set {
                this.iCMS_Vlr_STField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMS70 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string iCMS_CodigosTributacaoICMSField;
        
        private int iCMS_ModalidadeBaseCalculoField;
        
        private string iCMS_PctReducaoBCField;
        
        private string iCMS_ValorBaseCalculoField;
        
        private string iCMS_AliquotaImpostoField;
        
        private string iCMS_ValorICMSField;
        
        private int iCMS_ModalidadeBaseCalculoSubTribField;
        
        private string iCMS_PctMargemValorAdicionadoField;
        
        private string iCMS_PctReducaoBC_STField;
        
        private string iCMS_VlrBC_STField;
        
        private string iCMS_Aliquota_STField;
        
        private string iCMS_Vlr_STField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string ICMS_CodigosTributacaoICMS {
            get {
                return this.iCMS_CodigosTributacaoICMSField;
            }
            set {
                this.iCMS_CodigosTributacaoICMSField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculo {
            get {
                return this.iCMS_ModalidadeBaseCalculoField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC {
            get {
                return this.iCMS_PctReducaoBCField;
            }
            set {
                this.iCMS_PctReducaoBCField = value;
            }
        }
        
        public string ICMS_ValorBaseCalculo {
            get {
                return this.iCMS_ValorBaseCalculoField;
            }
            set {
                this.iCMS_ValorBaseCalculoField = value;
            }
        }
        
        public string ICMS_AliquotaImposto {
            get {
                return this.iCMS_AliquotaImpostoField;
            }
            set {
                this.iCMS_AliquotaImpostoField = value;
            }
        }
        
        public string ICMS_ValorICMS {
            get {
                return this.iCMS_ValorICMSField;
            }
            set {
                this.iCMS_ValorICMSField = value;
            }
        }
        
        public int ICMS_ModalidadeBaseCalculoSubTrib {
            get {
                return this.iCMS_ModalidadeBaseCalculoSubTribField;
            }
            set {
                this.iCMS_ModalidadeBaseCalculoSubTribField = value;
            }
        }
        
        public string ICMS_PctMargemValorAdicionado {
            get {
                return this.iCMS_PctMargemValorAdicionadoField;
            }
            set {
                this.iCMS_PctMargemValorAdicionadoField = value;
            }
        }
        
        public string ICMS_PctReducaoBC_ST {
            get {
                return this.iCMS_PctReducaoBC_STField;
            }
            set {
                this.iCMS_PctReducaoBC_STField = value;
            }
        }
        
        public string ICMS_VlrBC_ST {
            get {
                return this.iCMS_VlrBC_STField;
            }
            set {
                this.iCMS_VlrBC_STField = value;
            }
        }
        
        public string ICMS_Aliquota_ST {
            get {
                return this.iCMS_Aliquota_STField;
            }
            set {
                this.iCMS_Aliquota_STField = value;
            }
        }
        
        public string ICMS_Vlr_ST {
            get {
                return this.iCMS_Vlr_STField;
            }
            set {
                this.iCMS_Vlr_STField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stcDadosICMS60 {
        
        private EnmOrigemMercadoria iCMS_OrigemMercadoriaField;
        
        private string iCMS_CodigosTributacaoICMSField;
        
        private string iCMS_ValorBaseCalculo_ST_RetidoField;
        
        private string iCMS_Valor_ST_RetidoField;
        
        private int iCMS_IdField;
        
        public EnmOrigemMercadoria ICMS_OrigemMercadoria {
            get {
                return this.iCMS_OrigemMercadoriaField;
            }
            set {
                this.iCMS_OrigemMercadoriaField = value;
            }
        }
        
        public string ICMS_CodigosTributacaoICMS {
            get {
                return this.iCMS_CodigosTributacaoICMSField;
            }
            set {
                this.iCMS_CodigosTributacaoICMSField = value;
            }
        }
        
        public string ICMS_ValorBaseCalculo_ST_Retido {
            get {
                return this.iCMS_ValorBaseCalculo_ST_RetidoField;
            }
            set {
                this.iCMS_ValorBaseCalculo_ST_RetidoField = value;
            }
        }
        
        public string ICMS_Valor_ST_Retido {
            get {
                return this.iCMS_Valor_ST_RetidoField;
            }
            set {
                this.iCMS_Valor_ST_RetidoField = value;
            }
        }
        
        public int ICMS_Id {
            get {
                return this.iCMS_IdField;
            }
            set {
                this.iCMS_IdField = value;
            }
        }
    }
}
