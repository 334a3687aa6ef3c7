/*
 * Fills the month list and preselects last month when the window loads. On confirmation, it checks
 * that at least one box is ticked and makes sure Contamatic has a configuration. It then turns the
 * two boxes into one file type and passes the chosen month text to carregaNotas. The window closes
 * only after a successful run.
 */
using System;
using Draberix.Dialog;
using Draberix.Models;

namespace SAF
{
    /// <summary>
    /// Asks the month (of the year before when later than the current one) and the notes,
    /// Entradas and/or Saídas, and writes the CONTMATIC files through Contamatic.carregaNotas.
    /// </summary>
    public partial class frmContamatic : mdlBaseEdit
    {
        public frmContamatic()
        {
            InitializeComponent();
        }

        private void frmContamatic_Load(object sender, EventArgs e)
        {
            for (int mes = 1; mes <= 12; mes++)
                cmbMes.Items.Add(mes.ToString("00"));
            // The index is the previous month's number minus one, so in January AddMonths(-1)
            // gives December and the index is 11, the entry "12".
            cmbMes.SelectedIndex = DateTime.Now.AddMonths(-1).Month - 1;
        }

        public override void ToConfirm()
        {
            if (!chkEntradas.Checked && !chkSaidas.Checked)
            {
                Msg.Warning("Selecione as notas de Entrada e/ou de Saída.");
                return;
            }

            Contamatic contamatic = new Contamatic();
            if (!contamatic.carregaConfig())
                contamatic.gravaConfig(true);

            Contamatic.enmTipoArquivo tipo = !chkSaidas.Checked ? Contamatic.enmTipoArquivo.ENTRADA
                : !chkEntradas.Checked ? Contamatic.enmTipoArquivo.SAIDA : Contamatic.enmTipoArquivo.TODOS;
            string[] erros;
            if (contamatic.carregaNotas(cmbMes.Text, tipo, out erros))
            {
                Msg.Information("Arquivo gerado com sucesso !");
                base.ToConfirm();
            }
            else
            {
                // The errors are joined with no separator, so any line break between them has to
                // come from the error texts themselves.
                Msg.Warning("O arquivo não foi gerado:" + string.Join("", erros));
            }
        }
    }
}
