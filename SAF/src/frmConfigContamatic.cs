using System;
using System.Windows.Forms;
using System.IO;
using Draberix.Dialog;
using Draberix.Class;
using Draberix.Controls;
using Draberix.Models;

namespace SAF
{
    public partial class frmConfigContamatic : mdlBaseEdit
    {
        private Contamatic ContaMatic = new Contamatic();

        /// <summary>
        /// Função: Construtor do Form de configuração do Contamatic
        /// Restrições: Nenhuma
        /// Retornos: Nenhum
        /// </summary>
        public frmConfigContamatic()
        {
            InitializeComponent();
        }

        #region Métodos auxiliares

        /// <summary>
        /// Função: Iniciar o formulário com suas configurações
        /// Restrições: Nenhuma
        /// Retornos: Nenhum
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        /// <returns>Nenhum retorno esperado</returns>
        private void Iniciar()
        {
            // Config must be loaded before the fields are filled, or the text boxes show whatever
            // values the Contamatic object started with.
            CarregarConfig();
            CarregarCampos();
            txtDiretorioPadrao.Select();
        }

        /// <summary>
        /// Função: Carregar configurações do arquivo da classe Contamatic
        /// Restrições: Nenhuma
        /// Retornos: Nenhum
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        /// <returns>Nenhum retorno esperado</returns>
        private void CarregarConfig()
        {
            // When no configuration can be loaded, defaults are written first so the field reads
            // below find a config to show.
            if (!ContaMatic.carregaConfig())
            {
                ContaMatic.gravaConfig(true);
            }
        }

        /// <summary>
        /// Função: Carregar os campos do form com as informações carregadas
        /// Restrições: Nenhuma
        /// Retornos: Nenhum
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        /// <returns>Nenhum retorno esperado</returns>
        private void CarregarCampos()
        {
            try
            {
                txtDiretorioPadrao.Text = ContaMatic.config.DiretorioPadrao;
                chkContabilidade.Checked = ContaMatic.config.Contabilidade;
                chkContribuinte.Checked = ContaMatic.config.Contribuinte;
                txtApelido.Text = ContaMatic.config.Apelido;
            }
            catch (Exception ex)
            {
                // Only the exception source is shown, not its message.
                MessageBox.Show("Ocorreu um erro ao iniciar o formulário!\nDetalhes:" + ex.Source, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Função: Persiste os dados ao arquivo da classe Contamatic
        /// Restrições: Nenhuma
        /// Retornos: Nenhum
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        /// <returns>Nenhum retorno esperado</returns>
        private void GravarConfig()
        {
            // Nothing is copied from the controls to the config unless the user confirms;
            // declining leaves both the file and the form open and unchanged.
            if (Msg.Question("Deseja realmente gravar as configurações?"))
            {
                ContaMatic.config.DiretorioPadrao = txtDiretorioPadrao.Text;
                ContaMatic.config.Contabilidade = chkContabilidade.Checked;
                ContaMatic.config.Contribuinte = chkContribuinte.Checked;
                ContaMatic.config.Apelido = txtApelido.Text;

                if (ContaMatic.gravaConfig(false))
                {
                    Msg.Information("Configurações gravadas com sucesso!");
                    // The base confirmation runs only after a successful write, so a failed write
                    // keeps the form open with the user's entries.
                    base.ToConfirm();
                }
            }
        }

        /// <summary>
        /// Função: Pesquisa diretório
        /// Restrições: Nenhuma
        /// Retornos: Nenhum
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        /// <returns>Nenhum retorno esperado</returns>
        private void DefinirCaminho()
        {
            string caminho = retornaCaminho();
            if (caminho != "")
            {
                txtDiretorioPadrao.Text = caminho;
                // A folder picked in the dialog is still checked for length and existence; on
                // failure the text box reverts to the stored directory.
                gravaDiretorio();
                txtDiretorioPadrao.Select();
            }
        }

        /// <summary>
        /// Função: Exibe dialogo de diretorio
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        /// <returns>Returna caminho</returns>
        private string retornaCaminho()
        {
            FolderBrowserDialog fdDialogo = new FolderBrowserDialog();
            if (fdDialogo.ShowDialog() == DialogResult.OK)
            {
                string caminho = fdDialogo.SelectedPath;
                // Returns an empty string both on cancel and on an empty selection, which callers
                // treat as "no change".
                if (caminho != "")
                {
                    return caminho;
                }
            }

            return "";
        }

        /// <summary>
        /// Função: Valida o caminho do diretório no textbox txtDiretorioPadrao, restaurando o valor configurado se for inválido
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        private bool gravaDiretorio()
        {
            string diretorio = txtDiretorioPadrao.Text;
            if (!validaDiretorio(diretorio))
            {
                // Restores the last saved value, not the previous text, so an invalid edit
                // discards any unsaved typing in this box.
                txtDiretorioPadrao.Text = ContaMatic.config.DiretorioPadrao;
                txtDiretorioPadrao.Select();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Função: Valida se diretorio é valido e se existe
        /// </summary>
        /// <exception cref="">Nenhuma exceção esperada</exception>
        /// <returns>Retorna false caso diretorio não seja valido e não exista</returns>
        private bool validaDiretorio(string diretorio)
        {
            // An empty path is accepted, so the default directory can be cleared.
            if (diretorio != "")
            {
                // The 60-character limit matches the text box MaxLength; the check still covers
                // paths set from the folder dialog, which bypass MaxLength.
                if (diretorio.Length > 60)
                {
                    Msg.Information("Caminho do diretório não pode exceder 60 caracteres.");
                    return false;
                }
                if (!Directory.Exists(diretorio))
                {
                    Msg.Warning("Diretório ou caminho do diretório: inválido.");
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Métodos de controle

        /// <summary>
        /// Confirming saves through GravarConfig, which asks the user first and calls the base
        /// confirmation only when the write succeeds.
        /// </summary>
        public override void ToConfirm()
        {
            GravarConfig();
        }

        #endregion

        #region Eventos
        private void btnDiretorioPadrao_Click(object sender, EventArgs e)
        {
            DefinirCaminho();
        }

        /// <summary>
        /// Leaving the box validates without saving; the value is persisted only on confirm.
        /// </summary>
        private void txtDiretorioPadrao_Leave(object sender, EventArgs e)
        {
            gravaDiretorio();
        }

        private void txtDiretorioPadrao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Focus moves to the nickname only when the path is valid; otherwise
                // gravaDiretorio has already restored the text and kept focus here.
                if (gravaDiretorio())
                {
                    txtApelido.Select();
                }
            }
        }

        private void frmConfigContamatic_Load(object sender, EventArgs e)
        {
            this.Iniciar();
        }

        private void chkContabilidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                chkContribuinte.Select();
            }
        }

        private void chkContribuinte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnConfirmar.Select();
            }
        }
        #endregion
    }
}
