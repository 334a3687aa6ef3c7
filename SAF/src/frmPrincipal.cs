/*
 * Main window of the fiscal-file application, from which each generator is launched through a menu
 * and a toolbar. Most entries open a separate dialog. The NFP Modelo 1 text file and the per-note
 * FIT export are built here, by querying the invoice tables through Gbl.Dados.db. On load the form
 * puts the store and version in its title, shows or hides menu entries from application settings,
 * sets toolbar buttons from those entries, and fills the reports menu. Escape, F4 and F5 are
 * caught in ProcessCmdKey and call the same methods as the menu and toolbar, gated by the same
 * Available flags.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Draberix.Forms;
using Draberix.FIT;
using Draberix.Report;
using Draberix.Class;
using Draberix.Database;
using Draberix.Dialog;
using Draberix.Models;
using Draberix.Beldelin;
using Draberix.Beldelin.EFD.IcmsIpi.UI;
using Draberix.Beldelin.EFD.IcmsIpi.UI.Forms;
using Draberix.Beldelin.EFD.PisCofins.UI;
using Draberix.Beldelin.EFD.PisCofins.UI.Forms;
using Draberix.Beldelin.EFD.PisCofins.UI.Controls;
using SAF.EFD_PIS_COFINS;

namespace SAF
{
	public class frmPrincipal : mdlMain
	{
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem arquivosToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gerarNFPModelo1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gerarArquivoFIT;
		/// <summary>
		/// Output file picker used by GerarNFPModelo1; its filter restricts the choice to .txt
		/// files.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog Save;
		private System.Windows.Forms.ToolStripMenuItem gerarArquivoCAT44ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gerarArquivoPlanoDeContasToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cadastroToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lançamentoToolStripMenuItem;
		/// <summary>
		/// Folder picker used by GerarArquivoNFeFit; the chosen path becomes the FIT output
		/// directory.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog fbPasta;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem sairToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gerarArquivoContmaticToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gerarArquivoSintegraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuiGerarNFPModelo1;
		private System.Windows.Forms.ToolStripMenuItem mnuiGerarArquivoNFe;
		private System.Windows.Forms.ToolStripMenuItem mnuiGerarCAT44;
		private System.Windows.Forms.ToolStripMenuItem mnuiGerarArquivoSintegra;
		private System.Windows.Forms.ToolStripMenuItem mnuiArquivoEFD_PIS_COFINS;
		private System.Windows.Forms.ToolStripMenuItem mnuiGerarEFDPisCofins;
		private System.Windows.Forms.ToolStripMenuItem ajudaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sobreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autorizaçãoDaColetaDeDadosToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem termoDeCondiçõesDeUsoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem mnuiAtualizacao;
		private System.Windows.Forms.ToolStripMenuItem validarCadastroBaseToolStripMenuItem;
		/// <summary>
		/// Has no items of its own in the designer; Reports.MontarMenu fills it during Load.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem mnRelatorios;
		private System.Windows.Forms.ToolStripMenuItem gerarRelatóriosParaContadorToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStripMain;
		private System.Windows.Forms.ToolStripButton btnGerarEFDPisCofins;
		private System.Windows.Forms.ToolStripButton btnSair;
		private System.Windows.Forms.ToolStripMenuItem versõesDeTabelasDoSpedFiscalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem consolidarMatrizEFiliaisToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem arquivoEFDToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuiGerarEFDIcmsIpi;
		private System.Windows.Forms.ToolStripButton btnGerarEFDIcmsIpi;
		private System.Windows.Forms.ToolStripMenuItem gerarArquivoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configuracoesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gerarArquivoCAT130ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuiGerarCAT130;
		private System.ComponentModel.IContainer components = null;

		#region Construtores,Destrutores

		public frmPrincipal()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Standard designer disposal: components owns the non-control components created in
		/// InitializeComponent, and the base class releases the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the menu tree and the toolbar and wires every Click handler. menuStrip1 and
		/// toolStripMain are added after the inherited controls, then moved to child index 0 so
		/// they stay on top of the inherited panels.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.arquivosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarNFPModelo1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiGerarNFPModelo1 = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarArquivoFIT = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiGerarArquivoNFe = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarArquivoCAT44ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiGerarCAT44 = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarArquivoPlanoDeContasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cadastroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lançamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarArquivoSintegraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiGerarArquivoSintegra = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarArquivoContmaticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarArquivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configuracoesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarArquivoCAT130ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiGerarCAT130 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiArquivoEFD_PIS_COFINS = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiGerarEFDPisCofins = new System.Windows.Forms.ToolStripMenuItem();
			this.gerarRelatóriosParaContadorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.validarCadastroBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versõesDeTabelasDoSpedFiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.consolidarMatrizEFiliaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.arquivoEFDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuiGerarEFDIcmsIpi = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.sairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnRelatorios = new System.Windows.Forms.ToolStripMenuItem();
			this.ajudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sobreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autorizaçãoDaColetaDeDadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.termoDeCondiçõesDeUsoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuiAtualizacao = new System.Windows.Forms.ToolStripMenuItem();
			this.Save = new System.Windows.Forms.SaveFileDialog();
			this.fbPasta = new System.Windows.Forms.FolderBrowserDialog();
			this.toolStripMain = new System.Windows.Forms.ToolStrip();
			this.btnGerarEFDPisCofins = new System.Windows.Forms.ToolStripButton();
			this.btnGerarEFDIcmsIpi = new System.Windows.Forms.ToolStripButton();
			this.btnSair = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.picLogoBeldelin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoGrupoDRABERIX)).BeginInit();
			this.pnlBottom.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// picLogoGrupoDRABERIX
			// 
			this.picLogoGrupoDRABERIX.Location = new System.Drawing.Point(705, 0);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(0, 503);
			this.pnlBottom.Size = new System.Drawing.Size(794, 50);
			// 
			// panelTwitter
			// 
			this.panelTwitter.Location = new System.Drawing.Point(479, 0);
			this.panelTwitter.Size = new System.Drawing.Size(315, 503);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.arquivosToolStripMenuItem,
			this.mnRelatorios,
			this.ajudaToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(794, 24);
			this.menuStrip1.TabIndex = 3;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// arquivosToolStripMenuItem
			// 
			this.arquivosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gerarNFPModelo1ToolStripMenuItem,
			this.gerarArquivoFIT,
			this.gerarArquivoCAT44ToolStripMenuItem,
			this.gerarArquivoCAT130ToolStripMenuItem,
			this.gerarArquivoPlanoDeContasToolStripMenuItem,
			this.gerarArquivoSintegraToolStripMenuItem,
			this.gerarArquivoContmaticToolStripMenuItem,
			this.mnuiArquivoEFD_PIS_COFINS,
			this.arquivoEFDToolStripMenuItem,
			this.toolStripMenuItem1,
			this.sairToolStripMenuItem});
			this.arquivosToolStripMenuItem.Name = "arquivosToolStripMenuItem";
			this.arquivosToolStripMenuItem.Size = new System.Drawing.Size(103, 20);
			this.arquivosToolStripMenuItem.Text = "&Arquivos Fiscais";
			// 
			// gerarNFPModelo1ToolStripMenuItem
			// 
			this.gerarNFPModelo1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuiGerarNFPModelo1});
			this.gerarNFPModelo1ToolStripMenuItem.Name = "gerarNFPModelo1ToolStripMenuItem";
			this.gerarNFPModelo1ToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.gerarNFPModelo1ToolStripMenuItem.Text = "&Arquivo NFP Modelo1";
			// 
			// mnuiGerarNFPModelo1
			// 
			this.mnuiGerarNFPModelo1.Name = "mnuiGerarNFPModelo1";
			this.mnuiGerarNFPModelo1.Size = new System.Drawing.Size(147, 22);
			this.mnuiGerarNFPModelo1.Text = "&Gerar Arquivo";
			this.mnuiGerarNFPModelo1.Click += new System.EventHandler(this.mnuiGerarNFPModelo1_Click);
			// 
			// gerarArquivoFIT
			// 
			this.gerarArquivoFIT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuiGerarArquivoNFe});
			this.gerarArquivoFIT.Name = "gerarArquivoFIT";
			this.gerarArquivoFIT.Size = new System.Drawing.Size(422, 22);
			this.gerarArquivoFIT.Text = "&Arquivo NFE";
			// 
			// mnuiGerarArquivoNFe
			// 
			this.mnuiGerarArquivoNFe.Name = "mnuiGerarArquivoNFe";
			this.mnuiGerarArquivoNFe.Size = new System.Drawing.Size(147, 22);
			this.mnuiGerarArquivoNFe.Text = "&Gerar Arquivo";
			this.mnuiGerarArquivoNFe.Click += new System.EventHandler(this.mnuiGerarArquivoNFe_Click);
			// 
			// gerarArquivoCAT44ToolStripMenuItem
			// 
			this.gerarArquivoCAT44ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuiGerarCAT44});
			this.gerarArquivoCAT44ToolStripMenuItem.Name = "gerarArquivoCAT44ToolStripMenuItem";
			this.gerarArquivoCAT44ToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.gerarArquivoCAT44ToolStripMenuItem.Text = "&Arquivo CAT44";
			// 
			// mnuiGerarCAT44
			// 
			this.mnuiGerarCAT44.Name = "mnuiGerarCAT44";
			this.mnuiGerarCAT44.Size = new System.Drawing.Size(147, 22);
			this.mnuiGerarCAT44.Text = "&Gerar Arquivo";
			this.mnuiGerarCAT44.Click += new System.EventHandler(this.mnuiGerarCAT44_Click);
			// 
			// gerarArquivoCAT130ToolStripMenuItem
			// 
			this.gerarArquivoCAT130ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuiGerarCAT130});
			this.gerarArquivoCAT130ToolStripMenuItem.Name = "gerarArquivoCAT130ToolStripMenuItem";
			this.gerarArquivoCAT130ToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.gerarArquivoCAT130ToolStripMenuItem.Text = "&Arquivo CAT130";
			// 
			// mnuiGerarCAT130
			// 
			this.mnuiGerarCAT130.Name = "mnuiGerarCAT130";
			this.mnuiGerarCAT130.Size = new System.Drawing.Size(147, 22);
			this.mnuiGerarCAT130.Text = "&Gerar Arquivo";
			this.mnuiGerarCAT130.Click += new System.EventHandler(this.mnuiGerarCAT130_Click);
			// 
			// gerarArquivoPlanoDeContasToolStripMenuItem
			// 
			this.gerarArquivoPlanoDeContasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cadastroToolStripMenuItem,
			this.lançamentoToolStripMenuItem});
			this.gerarArquivoPlanoDeContasToolStripMenuItem.Name = "gerarArquivoPlanoDeContasToolStripMenuItem";
			this.gerarArquivoPlanoDeContasToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.gerarArquivoPlanoDeContasToolStripMenuItem.Text = "&Arquivo Plano de Contas";
			// 
			// cadastroToolStripMenuItem
			// 
			this.cadastroToolStripMenuItem.Name = "cadastroToolStripMenuItem";
			this.cadastroToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.cadastroToolStripMenuItem.Text = "&Cadastro";
			this.cadastroToolStripMenuItem.Click += new System.EventHandler(this.cadastroToolStripMenuItem_Click);
			// 
			// lançamentoToolStripMenuItem
			// 
			this.lançamentoToolStripMenuItem.Name = "lançamentoToolStripMenuItem";
			this.lançamentoToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.lançamentoToolStripMenuItem.Text = "&Lançamento";
			this.lançamentoToolStripMenuItem.Click += new System.EventHandler(this.lançamentoToolStripMenuItem_Click);
			// 
			// gerarArquivoSintegraToolStripMenuItem
			// 
			this.gerarArquivoSintegraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuiGerarArquivoSintegra});
			this.gerarArquivoSintegraToolStripMenuItem.Name = "gerarArquivoSintegraToolStripMenuItem";
			this.gerarArquivoSintegraToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.gerarArquivoSintegraToolStripMenuItem.Text = "&Arquivo SINTEGRA";
			// 
			// mnuiGerarArquivoSintegra
			// 
			this.mnuiGerarArquivoSintegra.Name = "mnuiGerarArquivoSintegra";
			this.mnuiGerarArquivoSintegra.Size = new System.Drawing.Size(147, 22);
			this.mnuiGerarArquivoSintegra.Text = "&Gerar Arquivo";
			this.mnuiGerarArquivoSintegra.Click += new System.EventHandler(this.mnuiGerarArquivoSintegra_Click);
			// 
			// gerarArquivoContmaticToolStripMenuItem
			// 
			this.gerarArquivoContmaticToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.gerarArquivoToolStripMenuItem,
			this.configuracoesToolStripMenuItem});
			this.gerarArquivoContmaticToolStripMenuItem.Name = "gerarArquivoContmaticToolStripMenuItem";
			this.gerarArquivoContmaticToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.gerarArquivoContmaticToolStripMenuItem.Text = "&Arquivo CONTMATIC";
			// 
			// gerarArquivoToolStripMenuItem
			// 
			this.gerarArquivoToolStripMenuItem.Name = "gerarArquivoToolStripMenuItem";
			this.gerarArquivoToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.gerarArquivoToolStripMenuItem.Text = "Gerar Arquivo";
			this.gerarArquivoToolStripMenuItem.Click += new System.EventHandler(this.gerarArquivoToolStripMenuItem_Click);
			// 
			// configuracoesToolStripMenuItem
			// 
			this.configuracoesToolStripMenuItem.Name = "configuracoesToolStripMenuItem";
			this.configuracoesToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
			this.configuracoesToolStripMenuItem.Text = "&Configurações";
			this.configuracoesToolStripMenuItem.Click += new System.EventHandler(this.configuracoesToolStripMenuItem_Click);
			// 
			// mnuiArquivoEFD_PIS_COFINS
			// 
			this.mnuiArquivoEFD_PIS_COFINS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuiGerarEFDPisCofins,
			this.gerarRelatóriosParaContadorToolStripMenuItem,
			this.validarCadastroBaseToolStripMenuItem,
			this.versõesDeTabelasDoSpedFiscalToolStripMenuItem,
			this.consolidarMatrizEFiliaisToolStripMenuItem});
			this.mnuiArquivoEFD_PIS_COFINS.Name = "mnuiArquivoEFD_PIS_COFINS";
			this.mnuiArquivoEFD_PIS_COFINS.Size = new System.Drawing.Size(422, 22);
			this.mnuiArquivoEFD_PIS_COFINS.Text = "&Arquivo EFD DA CONTRIBUIÇÃO PARA O PIS/PASEP E DA COFINS";
			// 
			// mnuiGerarEFDPisCofins
			// 
			this.mnuiGerarEFDPisCofins.Name = "mnuiGerarEFDPisCofins";
			this.mnuiGerarEFDPisCofins.Size = new System.Drawing.Size(258, 22);
			this.mnuiGerarEFDPisCofins.Text = "&Gerar Arquivo";
			this.mnuiGerarEFDPisCofins.Click += new System.EventHandler(this.gerarArquivoToolStripMenuItem4_Click);
			// 
			// gerarRelatóriosParaContadorToolStripMenuItem
			// 
			this.gerarRelatóriosParaContadorToolStripMenuItem.Name = "gerarRelatóriosParaContadorToolStripMenuItem";
			this.gerarRelatóriosParaContadorToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
			this.gerarRelatóriosParaContadorToolStripMenuItem.Text = "Gerar relatórios para contador";
			this.gerarRelatóriosParaContadorToolStripMenuItem.Click += new System.EventHandler(this.gerarRelatóriosParaContadorToolStripMenuItem_Click);
			// 
			// validarCadastroBaseToolStripMenuItem
			// 
			this.validarCadastroBaseToolStripMenuItem.Name = "validarCadastroBaseToolStripMenuItem";
			this.validarCadastroBaseToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
			this.validarCadastroBaseToolStripMenuItem.Text = "Validar Cadastro Base";
			this.validarCadastroBaseToolStripMenuItem.Click += new System.EventHandler(this.validarCadastroBaseToolStripMenuItem_Click);
			// 
			// versõesDeTabelasDoSpedFiscalToolStripMenuItem
			// 
			this.versõesDeTabelasDoSpedFiscalToolStripMenuItem.Name = "versõesDeTabelasDoSpedFiscalToolStripMenuItem";
			this.versõesDeTabelasDoSpedFiscalToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
			this.versõesDeTabelasDoSpedFiscalToolStripMenuItem.Text = "Versões de tabelas de códigos";
			this.versõesDeTabelasDoSpedFiscalToolStripMenuItem.Click += new System.EventHandler(this.versõesDeTabelasDoSpedFiscalToolStripMenuItem_Click);
			// 
			// consolidarMatrizEFiliaisToolStripMenuItem
			// 
			this.consolidarMatrizEFiliaisToolStripMenuItem.Name = "consolidarMatrizEFiliaisToolStripMenuItem";
			this.consolidarMatrizEFiliaisToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
			this.consolidarMatrizEFiliaisToolStripMenuItem.Text = "Consolidar Arquivos Matriz e Filiais";
			this.consolidarMatrizEFiliaisToolStripMenuItem.Click += new System.EventHandler(this.consolidarMatrizEFiliaisToolStripMenuItem_Click);
			// 
			// arquivoEFDToolStripMenuItem
			// 
			this.arquivoEFDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuiGerarEFDIcmsIpi});
			this.arquivoEFDToolStripMenuItem.Name = "arquivoEFDToolStripMenuItem";
			this.arquivoEFDToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.arquivoEFDToolStripMenuItem.Text = "Arquivo EFD de ICMS e IPI";
			// 
			// mnuiGerarEFDIcmsIpi
			// 
			this.mnuiGerarEFDIcmsIpi.Name = "mnuiGerarEFDIcmsIpi";
			this.mnuiGerarEFDIcmsIpi.Size = new System.Drawing.Size(147, 22);
			this.mnuiGerarEFDIcmsIpi.Text = "&Gerar Arquivo";
			this.mnuiGerarEFDIcmsIpi.Click += new System.EventHandler(this.gerarArquivoToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(419, 6);
			// 
			// sairToolStripMenuItem
			// 
			this.sairToolStripMenuItem.Name = "sairToolStripMenuItem";
			this.sairToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
			this.sairToolStripMenuItem.Text = "&Sair";
			this.sairToolStripMenuItem.Click += new System.EventHandler(this.sairToolStripMenuItem_Click);
			// 
			// mnRelatorios
			// 
			this.mnRelatorios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.mnRelatorios.Name = "mnRelatorios";
			this.mnRelatorios.Size = new System.Drawing.Size(71, 20);
			this.mnRelatorios.Text = "&Relatórios";
			// 
			// ajudaToolStripMenuItem
			// 
			this.ajudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sobreToolStripMenuItem,
			this.autorizaçãoDaColetaDeDadosToolStripMenuItem,
			this.toolStripMenuItem2,
			this.termoDeCondiçõesDeUsoToolStripMenuItem,
			this.toolStripMenuItem3,
			this.mnuiAtualizacao});
			this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
			this.ajudaToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.ajudaToolStripMenuItem.Text = "&Ajuda";
			// 
			// sobreToolStripMenuItem
			// 
			this.sobreToolStripMenuItem.Name = "sobreToolStripMenuItem";
			this.sobreToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
			this.sobreToolStripMenuItem.Text = "&Sobre ...";
			this.sobreToolStripMenuItem.Click += new System.EventHandler(this.sobreToolStripMenuItem_Click);
			// 
			// autorizaçãoDaColetaDeDadosToolStripMenuItem
			// 
			this.autorizaçãoDaColetaDeDadosToolStripMenuItem.Name = "autorizaçãoDaColetaDeDadosToolStripMenuItem";
			this.autorizaçãoDaColetaDeDadosToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
			this.autorizaçãoDaColetaDeDadosToolStripMenuItem.Text = "&Autorização da Coleta de Dados";
			this.autorizaçãoDaColetaDeDadosToolStripMenuItem.Click += new System.EventHandler(this.autorizaçãoDaColetaDeDadosToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(239, 6);
			// 
			// termoDeCondiçõesDeUsoToolStripMenuItem
			// 
			this.termoDeCondiçõesDeUsoToolStripMenuItem.Name = "termoDeCondiçõesDeUsoToolStripMenuItem";
			this.termoDeCondiçõesDeUsoToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
			this.termoDeCondiçõesDeUsoToolStripMenuItem.Text = "&Termo de Condições de Uso";
			this.termoDeCondiçõesDeUsoToolStripMenuItem.Click += new System.EventHandler(this.termoDeCondiçõesDeUsoToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(239, 6);
			// 
			// mnuiAtualizacao
			// 
			this.mnuiAtualizacao.Name = "mnuiAtualizacao";
			this.mnuiAtualizacao.Size = new System.Drawing.Size(242, 22);
			this.mnuiAtualizacao.Text = "&Atualizações";
			this.mnuiAtualizacao.Click += new System.EventHandler(this.mnuiAtualizacao_Click);
			// 
			// Save
			// 
			this.Save.Filter = "Text File | *.txt";
			// 
			// toolStripMain
			// 
			this.toolStripMain.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnGerarEFDPisCofins,
			this.btnGerarEFDIcmsIpi,
			this.btnSair});
			this.toolStripMain.Location = new System.Drawing.Point(0, 24);
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.Size = new System.Drawing.Size(794, 27);
			this.toolStripMain.TabIndex = 19;
			this.toolStripMain.Text = "toolStrip1";
			// 
			// btnGerarEFDPisCofins
			// 
			this.btnGerarEFDPisCofins.AccessibleDescription = "SAF.Menus.Arquivos Fiscais.Clientes.Arquivo EFD DA CONTRIBUIÇÃO PARA O PIS/PASEP E DA COFINS.Gerar Arquivo";
			this.btnGerarEFDPisCofins.Font = new System.Drawing.Font("Tahoma", 7.5F);
			this.btnGerarEFDPisCofins.Image = ((System.Drawing.Image)(resources.GetObject("btnGerarEFDPisCofins.Image")));
			this.btnGerarEFDPisCofins.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnGerarEFDPisCofins.Name = "btnGerarEFDPisCofins";
			this.btnGerarEFDPisCofins.Size = new System.Drawing.Size(148, 24);
			this.btnGerarEFDPisCofins.Text = " [F4] Gerar EFD Pis/Cofins";
			this.btnGerarEFDPisCofins.ToolTipText = "Escrituração do EFD de Pis/Cofins";
			this.btnGerarEFDPisCofins.Click += new System.EventHandler(this.btnGerarEFDPisCofins_Click);
			// 
			// btnGerarEFDIcmsIpi
			// 
			this.btnGerarEFDIcmsIpi.AccessibleDescription = "SAF.Menus.Arquivos Fiscais.Clientes.Arquivo EFD DA CONTRIBUIÇÃO PARA O PIS/PASEP E DA COFINS.Gerar Arquivo";
			this.btnGerarEFDIcmsIpi.Font = new System.Drawing.Font("Tahoma", 7.5F);
			this.btnGerarEFDIcmsIpi.Image = ((System.Drawing.Image)(resources.GetObject("btnGerarEFDIcmsIpi.Image")));
			this.btnGerarEFDIcmsIpi.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnGerarEFDIcmsIpi.Name = "btnGerarEFDIcmsIpi";
			this.btnGerarEFDIcmsIpi.Size = new System.Drawing.Size(141, 24);
			this.btnGerarEFDIcmsIpi.Text = " [F5] Gerar EFD Icms/Ipi";
			this.btnGerarEFDIcmsIpi.ToolTipText = "Escrituração do EFD de Icms/Ipi";
			this.btnGerarEFDIcmsIpi.Click += new System.EventHandler(this.btnGerarEFDIcmsIpi_Click);
			// 
			// btnSair
			// 
			this.btnSair.AccessibleDescription = "SCF.Menus.Cadastro.Sair";
			this.btnSair.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.btnSair.Image = ((System.Drawing.Image)(resources.GetObject("btnSair.Image")));
			this.btnSair.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSair.Name = "btnSair";
			this.btnSair.Size = new System.Drawing.Size(126, 24);
			this.btnSair.Text = " [Esc] &Sair                 ";
			this.btnSair.ToolTipText = "Sair";
			this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
			// 
			// frmPrincipal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 575);
			this.Controls.Add(this.toolStripMain);
			this.Controls.Add(this.menuStrip1);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(0, 0);
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(810, 614);
			this.Name = "frmPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SAF - Beldelin Arquivos Fiscais";
			this.Load += new System.EventHandler(this.frmPrincipal_Load);
			this.Controls.SetChildIndex(this.menuStrip1, 0);
			this.Controls.SetChildIndex(this.toolStripMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.picLogoBeldelin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoGrupoDRABERIX)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Modelo 1

		/// <summary>
		/// Writes an NFP Modelo 1 text file for open notes in a chosen period. It emits one header
		/// record 10, then records 20, 30, 40, 50 and 60 for each note, then a trailer 90 with the
		/// counts. Every record is followed by CRLF.
		/// </summary>
		private void GerarNFPModelo1()
		{
			frmPeriodo frmPeriodo = new frmPeriodo();

			// Nothing happens unless the period dialog is confirmed; equal start and end dates are
			// accepted.
			if (frmPeriodo.Confirmed())
			{
				if (frmPeriodo.dtAte.Value < frmPeriodo.dtDe.Value)
				{
					Msg.Warning("A data inicial deverá ser menor que a data final");
					return;
				}
				else
				{
					DataSet dsNf;
					// Reads only notes with status 'AB' whose emission date falls in the period,
					// joined to the client for CNPJ/CPF, IE and person type. The transport join is
					// outer, so notes without a carrier still appear.
					dsNf = Gbl.Dados.db.AsDataset(// Cabecalho - Registro 10 
					  " select n.*, c.cnpj as cnpjcli, c.cpf as cpfcli, c.ie as iecli,  c.tipojurfis from nffat n " +
						" inner join cdclientes c on c.codcli = n.codcli " +
						" left outer join cdtransportadora t on t.codtrans = n.codtrans " +
						" where n.dtemissao >= '" + Gbl.Dados.db.getDbDateValue(enmTypeDateField.DateTime, frmPeriodo.dtDe.Value) + "' and " +
						"  n.dtemissao <= '" + Gbl.Dados.db.getDbDateValue(enmTypeDateField.DateTime, frmPeriodo.dtAte.Value) + "' and " +
						"  n.status = 'AB' "
						);

					// Only checks that a table came back. With zero rows the loop does nothing,
					// but the header and a trailer with zero counts are still written.
					if (dsNf.Tables.Count > 0)
					{
						Draberix.Forms.Progress prgLocal = new Draberix.Forms.Progress(5);
						prgLocal.Show();

						// Read without a row index. A value of 0, for example a missing store,
						// falls back to store 1 before the company row is fetched.
						int codloja = ConvertValue.ToInt("CODLOJASAIDA", dsNf);

						codloja = (codloja == 0 ? 1 : codloja);

						DataSet dsEmp = Gbl.Dados.db.AsDataset("select * from empresa where codloja = " + codloja.ToString());

						int QtdeR2 = 0;
						int QtdeR3 = 0;
						string Arquivo = "";
						string CRLF = "\r\n";

						// Every record line is produced by m1's Rg* methods. This method only
						// fills the record structures and joins the resulting strings.
						NfpMod1.Modelo1 m1 = new NfpMod1.Modelo1(NfpMod1.enmNfp.Inclusao);

						NfpMod1.stR10 p_R10 = new NfpMod1.stR10();

						prgLocal.Show();

						p_R10.Cnpj = ConvertValue.ToString("CNPJ", dsEmp);
						p_R10.DtInicio = frmPeriodo.dtDe.Value;
						p_R10.DtFim = frmPeriodo.dtAte.Value;

						Arquivo += m1.Rg10(p_R10) + CRLF;
						prgLocal.Show();

						for (int x = 0; x < dsNf.Tables[0].Rows.Count; x++)
						{
							// Item CFOP and its nature, read without a row index. A note whose
							// items have no matching CFOP row returns no rows and is skipped
							// without being counted.
							DataSet dsNfItem = Gbl.Dados.db.AsDataset(
							  " select i.codcfop, c.natureza from nffatitem i" +
							  " inner join cdcfop c on c.codcfop = i.codcfop" +
							  " where idnffat = " + ConvertValue.ToInt("IDNFFAT", x, dsNf).ToString());

							if (dsNfItem.Tables[0].Rows.Count == 0)
								continue;

							string Endereco = ConvertValue.ToString("ENDENTRG", x, dsNf).Trim();
							string Bairro   = ConvertValue.ToString("BAIRROENTRG", x, dsNf).Trim();
							string Cidade   = ConvertValue.ToString("CIDADEENTRG", x, dsNf).Trim();
							string UF       = ConvertValue.ToString("UFENTRG", x, dsNf).Trim();
							int CodNota 	= ConvertValue.ToInt("CODNOTA", x, dsNf);

							// A single note with a blank delivery address, district, city or state
							// aborts the whole run. The progress window is closed and no file is
							// written; the message names the offending note.
							if ((Endereco == "") || (Bairro == "") || (Cidade == "") || (UF == ""))
							{
								prgLocal.Close();
								Msg.Warning("As informações (Endereço, Bairro, Cidade e UF)"+
                    " não estão corretamente preenchidas na nota : \nCod Nota : " + CodNota.ToString() + "\nDtEmissao : " +
								ConvertValue.ToDateTime("DTEMISSAO", x, dsNf).ToString("dd/MM/yyyy") + "\nCliente : " + ConvertValue.ToString("NOMECLI", x, dsNf));
								return;
							}
							// Counts notes that actually produce a record 20. The trailer reuses
							// this count for records 40, 50 and 60, which are also written once
							// per such note.
							QtdeR2++;

							NfpMod1.stR20 p_R20 = new NfpMod1.stR20();

							p_R20.JustCancel = "";
							p_R20.DescrCfop = ConvertValue.ToString("NATUREZA", dsNfItem);
							p_R20.Serie = "0";
							p_R20.NrNota = CodNota;
							p_R20.DtEmissao = ConvertValue.ToDateTime("DTEMISSAO", x, dsNf);
							p_R20.DtSaida = ConvertValue.ToDateTime("DTSAIDA", x, dsNf);
							p_R20.TipoNota = NfpMod1.enmTipoNp.Saida;
							p_R20.CodCfop = ConvertValue.ToString("CODCFOP", dsNfItem);
							p_R20.IEST = ConvertValue.ToString("IE", dsEmp);
							p_R20.IM = "";
							// Clients of type "J" report their CNPJ; any other type reports the
							// CPF.
							p_R20.Destinatario.CPF_CNPJ = ConvertValue.ToString("TIPOJURFIS", x, dsNf) == "J" ? ConvertValue.ToString("CNPJCLI", x, dsNf) : ConvertValue.ToString("CPFCLI", x, dsNf);
							p_R20.Destinatario.Nome = ConvertValue.ToString("NOMECLI", x, dsNf);

							// ENTREGA

							p_R20.Destinatario.Logradouro = Endereco;
							// The street number is always written as "1"; it is not read from the
							// note.
							p_R20.Destinatario.Numero = "1";
							p_R20.Destinatario.Complemento = ConvertValue.ToString("COMPLENTRG", x, dsNf);


							p_R20.Destinatario.Bairro = Bairro;
							p_R20.Destinatario.Cidade = Cidade;
							p_R20.Destinatario.UF = UF;
							p_R20.Destinatario.CEP = ConvertValue.ToString("CEPENTRG", x, dsNf);
							p_R20.Destinatario.Pais = "Brasil";
							p_R20.Destinatario.Telefone = ConvertValue.ToString("TELENTRG", x, dsNf);

							p_R20.Destinatario.IE = ConvertValue.ToString("IECLI", x, dsNf);

							Arquivo += m1.Rg20(p_R20) + CRLF;

							// Reads all item columns again. QtdeR3 adds this row count, and one
							// record 30 is written per row, so the trailer matches the lines
							// emitted. For example, notes with 2, 1 and 4 items give QtdeR3 = 7.
							DataSet dsItem = Gbl.Dados.db.AsDataset("select * from nffatitem where idnffat = " + ConvertValue.ToInt("IDNFFAT", x, dsNf).ToString());

							if (dsItem.Tables.Count > 0)
							{
								QtdeR3 += dsItem.Tables[0].Rows.Count;

								for (int y = 0; y < dsItem.Tables[0].Rows.Count; y++)
								{
									// Declared without new, so C# requires every field to be
									// assigned before the struct is passed. That includes the
									// empty NCM and the two DecimalType instances, which must
									// exist before Percent is set.
									NfpMod1.stR30 p_R30;

									p_R30.ICMS = new DecimalType(enmCalcType.Percent, 2);
									p_R30.IPI = new DecimalType(enmCalcType.Percent, 2);

									p_R30.CodProduto = ConvertValue.ToString("CODBARRA", y, dsItem);
									p_R30.Descricao = ConvertValue.ToString("DESCRICAO", y, dsItem);
									p_R30.NCM = "";
									p_R30.Unidade = ConvertValue.ToString("UNIDADE", y, dsItem);
									p_R30.Qtde = ConvertValue.ToDecimal("QTDE", y, dsItem);
									p_R30.VlrUnitario = ConvertValue.ToDecimal("PRECOVEND", y, dsItem);
									p_R30.VlrTotal = ConvertValue.ToDecimal("VLRTOTAL", y, dsItem);
									p_R30.StTrib = ConvertValue.ToString("SITTRIB", y, dsItem);
									p_R30.ICMS.Percent = ConvertValue.ToDecimal("ALIQICMS", y, dsItem);
									p_R30.IPI.Percent = ConvertValue.ToDecimal("ALIQIPI", y, dsItem);
									// Each tax amount is computed from the line total using the
									// rate just assigned, so the rate must be set first.
									p_R30.ICMS.CalcValue(p_R30.VlrTotal);
									p_R30.IPI.CalcValue(p_R30.VlrTotal);
									Arquivo += m1.Rg30(p_R30) + CRLF;
								}
							}



							// Registro 40 - Informações referentes a nota fiscal (vlrs e rateios)

							NfpMod1.stR40 p_R40 = new NfpMod1.stR40();
							p_R40.ISS = new DecimalType(enmCalcType.Percent, 2);

							p_R40.BaseICMS = ConvertValue.ToDecimal("TOTBASEICMS", x, dsNf);
							p_R40.VlrICMS = ConvertValue.ToDecimal("TOTVLRICMS", x, dsNf);
							p_R40.BaseSub = ConvertValue.ToDecimal("TOTBASEICMSSUBST", x, dsNf);
							p_R40.VlrSub = ConvertValue.ToDecimal("TOTVLRICMSSUBST", x, dsNf);
							p_R40.VlrProd = ConvertValue.ToDecimal("TOTVLRMERCADORIAS", x, dsNf);
							p_R40.VlrFrete = ConvertValue.ToDecimal("TOTVLRFRETE", x, dsNf);
							p_R40.VlrSeguro = ConvertValue.ToDecimal("TOTVLRSEGURO", x, dsNf);
							p_R40.VlrDesconto = ConvertValue.ToDecimal("VLRDESCGERAL", x, dsNf);
							p_R40.VlrIPI = ConvertValue.ToDecimal("TOTVLRIPI", x, dsNf);
							p_R40.VlrOutrasDesp = ConvertValue.ToDecimal("TOTVLROUTRASDESP", x, dsNf);
							p_R40.VlrNf = ConvertValue.ToDecimal("TOTVLRNOTA", x, dsNf);
							// The ISS rate is forced to 0 and its value is taken directly from the
							// note total, not calculated.
							p_R40.ISS.Percent = 0;
							p_R40.ISS.Value = ConvertValue.ToDecimal("TOTVLRISS", x, dsNf);
							p_R40.VlrServico = ConvertValue.ToDecimal("TOTVLRSERVICOS", x, dsNf);

							Arquivo += m1.Rg40(p_R40) + CRLF;

							// Registro 50 - Dados do transporte 

							NfpMod1.stR50 p_R50 = new NfpMod1.stR50();

							// Freight type, plate state ("SP") and the other literals here are
							// fixed for every note, whatever the note holds.
							p_R50.TipoFrete = NfpMod1.enmTipoFrete.Emitente;
							p_R50.Transportadora.CNPJ_CPF = ConvertValue.ToString("CNPJTRANS", x, dsNf);
							p_R50.Transportadora.Nome = ConvertValue.ToString("RAZAOTRANS", x, dsNf);
							p_R50.Transportadora.IE = ConvertValue.ToString("IETRANS", x, dsNf);
							p_R50.Transportadora.Endereco = ConvertValue.ToString("ENDTRANS", x, dsNf);
							p_R50.Transportadora.Cidade = ConvertValue.ToString("CIDADETRANS", x, dsNf);
							p_R50.Transportadora.UF = ConvertValue.ToString("UFTRANS", x, dsNf);

							p_R50.Placa = ConvertValue.ToString("PLACATRANS", x, dsNf);
							p_R50.UFPlaca = "SP";
							p_R50.Volumes = ConvertValue.ToString("NRFRETE", x, dsNf);
							p_R50.Especie = ConvertValue.ToString("ESPECIEFRETE", x, dsNf);
							p_R50.Marca = ConvertValue.ToString("MARCAFRETE", x, dsNf);
							p_R50.NumVol = ConvertValue.ToString("QTDEFRETE", x, dsNf);
							p_R50.PesoLiquido = ConvertValue.ToDecimal("PESOLIQFRETE", x, dsNf);
							p_R50.PesoBruto = ConvertValue.ToDecimal("PESOBRUTOFRETE", x, dsNf);

							Arquivo += m1.Rg50(p_R50) + CRLF;

							NfpMod1.stR60 p_R60;

							p_R60.DadosFatura = "";
							p_R60.InfoFisco = "";
							p_R60.InfoContribuinte = ConvertValue.ToString("OBSNOTA", x, dsNf);

							Arquivo += m1.Rg60(p_R60) + CRLF;
						}

						prgLocal.Show();

						NfpMod1.stR90 p_R90;

						// Example: three notes with 2, 1 and 4 items give QtdeR20 = QtdeR40 =
						// QtdeR50 = QtdeR60 = 3 and QtdeR30 = 7.
						p_R90.QtdeR20 = QtdeR2;
						p_R90.QtdeR30 = QtdeR3;
						p_R90.QtdeR40 = QtdeR2;
						p_R90.QtdeR50 = QtdeR2;
						p_R90.QtdeR60 = QtdeR2;

						Arquivo += m1.Rg90(p_R90) + CRLF;

						prgLocal.Close();

						// The file is built fully in memory before the save dialog appears. Any
						// existing file at the chosen path is deleted, then the whole text is
						// written through Gbl.Write.
						if (Save.ShowDialog() == DialogResult.OK)
						{
							if (File.Exists(Save.FileName))
							{
								File.Delete(Save.FileName);
							}

							Gbl.Write(Save.FileName, Arquivo);
						}
					}
                    Msg.Information("Arquivo gerado com sucesso !");
				}
			}
		}
		#endregion

		#region NFe FIT
		/// <summary>
		/// Exports each open note in a chosen period through FIT, one call per note id. It then
		/// reports either the collected errors or success.
		/// </summary>
		private void GerarArquivoNFeFit()
		{
			FIT fit = new FIT(Gbl.Dados.db);

			frmPeriodo frmPeriodo = new frmPeriodo();

			if (frmPeriodo.Confirmed())
			{
				if (frmPeriodo.dtAte.Value < frmPeriodo.dtDe.Value)
				{
					Msg.Warning("A data inicial deverá ser menor que a data final");
					return;
				}
				else
				{
					// Only the note ids are needed here; FIT.Nota reads the rest for each id. The
					// dates are quoted through QuotedStr.
					DataSet dsNf = Gbl.Dados.db.AsDataset(
						" SELECT IDNFFAT FROM " +
						" NFFAT  WHERE DTEMISSAO >= " + Gbl.Dados.dbu.QuotedStr(Gbl.Dados.db.getDbDateValue(enmTypeDateField.DateTime, frmPeriodo.dtDe.Value)) + " AND " +
						"  DTEMISSAO <= " + Gbl.Dados.dbu.QuotedStr(Gbl.Dados.db.getDbDateValue(enmTypeDateField.DateTime, frmPeriodo.dtAte.Value)) + " AND " +
						"  STATUS = 'AB' "
						);

					// Cancelling the folder dialog returns before any note is processed.
					if (fbPasta.ShowDialog() == DialogResult.OK)
					{
						fit.PathArquivo = fbPasta.SelectedPath;
					}
					else
					{
						return;
					}

					if (dsNf.Tables.Count > 0)
					{
						for (int x = 0; x < dsNf.Tables[0].Rows.Count; x++)
						{
							// Every note is sent with the production environment.
							fit.Nota(ConvertValue.ToInt("IDNFFAT", x, dsNf), AmbienteFIT.Producao);
						}
					}

					// Errors are read from the static list FIT_Erros.lstErros. If it holds any
					// entries, they are shown in a list dialog instead of the success message.
					if (FIT_Erros.lstErros.Count > 0)
					{
						SAF.frmErrorList frmErrorList = new SAF.frmErrorList();
						frmErrorList.setErrorList(FIT_Erros.lstErros);
						frmErrorList.ShowDialog();
						frmErrorList.Dispose();
						frmErrorList = null;
					}
					else
					{
                        Msg.Information("Arquivo gerado com sucesso !");
					}
				}
			}
		}
		#endregion

		#region Processos

		/// <summary>
		/// Launches a file or program through Process.Start. With an empty Parametro, the overload
		/// without arguments is used. Any exception is caught and discarded, so a missing target
		/// shows no message.
		/// </summary>
		public void Exec(string Processo, string Parametro)
		{
			try
			{
				if (Parametro == "")
				{
					Process.Start(Processo);
				}
				else
				{
					Process.Start(Processo, Parametro);
				}
			}
			catch
			{
			}
		}

		public void Exec(string Processo)
		{
			Exec(Processo, "");
		}

		#endregion

		#region Libera Recursos
		/// <summary>
		/// Shows or hides file-type menus from the application settings. Only the EFD PIS/COFINS
		/// generate item has its own Available set here; mnuiGerarEFDIcmsIpi keeps its designer
		/// state.
		/// </summary>
		private void HabilitarRecursos()
		{
			gerarNFPModelo1ToolStripMenuItem.Visible = Properties.Settings.Default.GeraArquivoNFP_Modelo1;
			gerarArquivoFIT.Visible = Properties.Settings.Default.GeraArquivoNFE;
			gerarArquivoCAT44ToolStripMenuItem.Visible = Properties.Settings.Default.GeraArquivoCAT44;
			gerarArquivoPlanoDeContasToolStripMenuItem.Visible = Properties.Settings.Default.GeraArquivoPlanoConta;
			gerarArquivoSintegraToolStripMenuItem.Visible = Properties.Settings.Default.GeraArquivoSintegra;
			gerarArquivoContmaticToolStripMenuItem.Visible = Properties.Settings.Default.GerarArquivoContamatic;
			mnuiArquivoEFD_PIS_COFINS.Visible = Properties.Settings.Default.GerarArquivoEFD;
			mnuiGerarEFDPisCofins.Available = Properties.Settings.Default.GerarArquivoEFD;

		}
		#endregion

		/// <summary>
		/// Must run after HabilitarRecursos because it copies those settings. Available is read
		/// instead of Visible, because Visible returns false while a drop-down item's parent menu
		/// is closed.
		/// </summary>
		private void HabilitaBotoes()
		{
			btnGerarEFDPisCofins.Visible = mnuiGerarEFDPisCofins.Available;
			btnGerarEFDIcmsIpi.Visible = mnuiGerarEFDIcmsIpi.Available;
			btnSair.Visible = true;			
		}

		/// <summary>
		/// Intercepts three keys before child controls see them. Each case returns true even when
		/// the matching item is unavailable, so the key is consumed and never reaches the base
		/// handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Escape:
					if (sairToolStripMenuItem.Available)
					{
						Close();
					}
					return true;
				case Keys.F4:
					if (mnuiGerarEFDPisCofins.Available)
					{
						gerarEFDPisCofins();				
					}
					return true;
				case Keys.F5:
					if (mnuiGerarEFDIcmsIpi.Available)
					{
						gerarEFDIcmsIpi();
					}

					return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Opens the PIS/COFINS generator with the shared database, parameters and the logged
		/// store's code. The type is written in full because the ICMS/IPI namespace has a class
		/// with the same name.
		/// </summary>
		private void gerarEFDPisCofins()
		{			
			Draberix.Beldelin.EFD.PisCofins.UI.Forms.GeradorSped frmGeraSped = new Draberix.Beldelin.EFD.PisCofins.UI.Forms.GeradorSped(Gbl.Dados.db, Gbl.Dados.par, Gbl.Dados.Lgn.Loja.Codigo);
			frmGeraSped.ShowDialog();			
		}

		private void exibirVersoesTabelas()
		{
			VersoesTabelas frmVersoesTabelas = new VersoesTabelas();
			frmVersoesTabelas.ShowDialog();
		}

		private void consolidarPisCofins()
		{
			ConsolidacaoEFDPisCofins frmConsolidacaoEFDPisCofins = new ConsolidacaoEFDPisCofins();
			frmConsolidacaoEFDPisCofins.ShowDialog();
		}

		/// <summary>
		/// Same pattern as gerarEFDPisCofins, but with the ICMS/IPI generator of the same name.
		/// </summary>
		private void gerarEFDIcmsIpi()
		{			
			Draberix.Beldelin.EFD.IcmsIpi.UI.Forms.GeradorSped frmGeraSped = new Draberix.Beldelin.EFD.IcmsIpi.UI.Forms.GeradorSped(Gbl.Dados.db, Gbl.Dados.par, Gbl.Dados.Lgn.Loja.Codigo);
			frmGeraSped.ShowDialog();			
		}

		private void gerarEFDContmatic()
		{
		}

		/// <summary>
		/// The order matters: menu settings first, then buttons derived from them, then the reports
		/// menu is filled by reference.
		/// </summary>
		private void frmPrincipal_Load(object sender, EventArgs e)
		{
			this.UserLogged(Gbl.Dados.Lgn.Usuario);
			global::AssemblyInfo ass = new global::AssemblyInfo();
			this.Text = "SAF - Beldelin Arquivos Fiscais - [" + Gbl.Dados.Lgn.Loja.Descricao + "]" + " - Versão : " + ass.Version;

			this.HabilitarRecursos();
			this.HabilitaBotoes();
			Reports.MontarMenu(ref this.mnRelatorios);

		}

		/// <summary>
		/// Both plan-of-accounts entries build a generator for the logged store. This one calls
		/// GeraCadastro; the Lançamento entry calls GeraLancamento.
		/// </summary>
		private void cadastroToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ArquivoPlanoContas.GerarArquivo ger = new ArquivoPlanoContas.GerarArquivo(Gbl.Dados.db, Gbl.Dados.dbu);
			ger.codEmpresa = Gbl.Dados.Lgn.Loja.Codigo;

			ger.GeraCadastro();
		}

		private void lançamentoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ArquivoPlanoContas.GerarArquivo ger = new ArquivoPlanoContas.GerarArquivo(Gbl.Dados.db, Gbl.Dados.dbu);
			ger.codEmpresa = Gbl.Dados.Lgn.Loja.Codigo;

			ger.GeraLancamento();
		}

		private void sairToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void gerarArquivoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmContamatic frmContamatic = new frmContamatic();
			frmContamatic.ShowDialog();
		}

		private void configuracoesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmConfigContamatic frmConfigContamatic = new frmConfigContamatic();
			frmConfigContamatic.ShowDialog();
		}

		private void mnuiGerarNFPModelo1_Click(object sender, EventArgs e)
		{
			GerarNFPModelo1();
		}

		private void mnuiGerarArquivoNFe_Click(object sender, EventArgs e)
		{
			GerarArquivoNFeFit();
		}

		private void mnuiGerarCAT44_Click(object sender, EventArgs e)
		{
			frmPosicaoEstoque frmPosicaoEstoque = new frmPosicaoEstoque();
			frmPosicaoEstoque.ShowDialog();
		}

		private void mnuiGerarCAT130_Click(object sender, EventArgs e)
		{
			frmGeraCAT130 frmGeraCAT130 = new frmGeraCAT130();
			frmGeraCAT130.ShowDialog();
		}

		private void mnuiGerarArquivoSintegra_Click(object sender, EventArgs e)
		{
			frmGeraArquivo frmGeraArquivo = new frmGeraArquivo();

			frmGeraArquivo.ShowDialog();
		}

		/// <summary>
		/// Opens MsgUpdt.htm from the current working directory, not the executable's folder.
		/// Failures are silent because of Exec.
		/// </summary>
		private void mnuiAtualizacao_Click(object sender, EventArgs e)
		{
			Exec(Directory.GetCurrentDirectory() + "\\MsgUpdt.htm");
		}

		private void termoDeCondiçõesDeUsoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Draberix.Beldelin.frmTermoCond f = new Draberix.Beldelin.frmTermoCond(Gbl.Dados.db);
			f.ShowDialog();
		}

		private void autorizaçãoDaColetaDeDadosToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Draberix.Help.frmAutorizacao frm;
			frm = new Draberix.Help.frmAutorizacao(Gbl.Dados.db);
			frm.ShowDialog();
		}

		/// <summary>
		/// The about dialog is owned by this form and disposed in finally, even if ShowDialog
		/// throws.
		/// </summary>
		private void sobreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmAbout frm;
			frm = new frmAbout();
			try
			{
				frm.ShowDialog(this);
			}
			finally
			{
				frm.Dispose();
			}
		}

		/// <summary>
		/// Wired to mnuiGerarEFDPisCofins; the same generator also opens from F4 and
		/// btnGerarEFDPisCofins.
		/// </summary>
		private void gerarArquivoToolStripMenuItem4_Click(object sender, EventArgs e)
		{
			gerarEFDPisCofins();
		}


		private void validarCadastroBaseToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// Wraps the base-registry validation control, from the ICMS/IPI namespace, for the
			// logged store in a frmValida dialog.
			frmValida frmValida = new frmValida(new Draberix.Beldelin.EFD.IcmsIpi.UI.Controls.ucValidaCadBase(Gbl.Dados.db, Gbl.Dados.Lgn.Loja.Codigo));
			frmValida.ShowDialog();
		}

		private void gerarRelatóriosParaContadorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Takes the value returned for the EMPRESA CNPJ query and strips its punctuation. For
			// example, 11.222.333/0001-44 becomes 11222333000144 before it is passed to the report
			// dialog.
			string sMatriz = Gbl.Dados.db.SQL("SELECT CNPJ FROM EMPRESA").ToString().Replace(".", "").Replace("/", "").Replace("-", "");

			GerarRelatorios frmGerarRelatorios = new GerarRelatorios(sMatriz, Gbl.Dados.db);

			frmGerarRelatorios.ShowDialog();

		}

		/// <summary>
		/// Closes the form, like the Sair menu item and the Escape key.
		/// </summary>
		private void btnSair_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnGerarEFDPisCofins_Click(object sender, EventArgs e)
		{
			gerarEFDPisCofins();
		}

		private void versõesDeTabelasDoSpedFiscalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.exibirVersoesTabelas();
		}

		private void consolidarMatrizEFiliaisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.consolidarPisCofins();
		}

		/// <summary>
		/// Wired to mnuiGerarEFDIcmsIpi; F5 and btnGerarEFDIcmsIpi call the same method.
		/// </summary>
		private void gerarArquivoToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			gerarEFDIcmsIpi();
		}

		private void btnGerarEFDIcmsIpi_Click(object sender, EventArgs e)
		{
			gerarEFDIcmsIpi();
		}

		private void gerarArquivoToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			gerarEFDContmatic();
		}

	}
}
