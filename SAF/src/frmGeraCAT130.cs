/*
 * Gathers the CAT 130 file parameters from the form and, when Confirm is clicked, builds an
 * ArquivoCAT130 with the global database connections and has it write the file. The folder button
 * opens a dialog that fills in the output path.
 */
using System;
using System.Windows.Forms;
using Draberix.Controls;
using Draberix.Models;
using GeraCAT130;
using Draberix.Beldelin.bsLoginBeldelin;
using Draberix.Class;

namespace SAF
{
    public partial class frmGeraCAT130 : mdlBaseEdit
    {
        public frmGeraCAT130()
        {
            InitializeComponent();
        }

        private void geraCat130()
        {
            ArquivoCAT130.stcDados oDados = new ArquivoCAT130.stcDados();
            
            oDados.dataReferencia = ConvertValue.ToDateTime(txtDataReferencia.Text);
            oDados.nomeResponsavel = txtNomeResponsavel.Text;
            // Casts the global login to CustomLogin; any other login type makes this cast throw.
            oDados.oCodLoja = ((CustomLogin)Gbl.Dados.Lgn).Loja.Codigo;
            // SelectedIndex is zero-based, so the first establishment type maps to code 1, and no
            // selection (-1) maps to 0.
            oDados.oCodTipoInformante = cmbTipoEstabelecimento.SelectedIndex + 1;
            oDados.pathArquivo = txtPathArquivo.Text;

            ArquivoCAT130 af = new ArquivoCAT130(Gbl.Dados.db, Gbl.Dados.dbu, oDados);

            af.escreveArquivo();
        }

        private void kcmTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            escolhePathArquivo();
        }

        private void escolhePathArquivo()
        { 
            fldEscolhePasta.ShowNewFolderButton = true;
            
            if(fldEscolhePasta.ShowDialog() == DialogResult.OK)
            {
                txtPathArquivo.Text = fldEscolhePasta.SelectedPath;
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            geraCat130();
        }

    }
}
