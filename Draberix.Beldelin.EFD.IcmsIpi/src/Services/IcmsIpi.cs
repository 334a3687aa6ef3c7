/*
 * Drives, from a Windows Forms screen, the generation of the tax digital file and of a separate
 * inventory file. GerarArquivoDigital runs each block object's Gerar in a fixed order, then
 * concatenates their ArquivoDigitalBloco text in the same order and saves it. GerarInventario does
 * the same with block H's register methods alone. For each step it finds the matching list item by
 * its description text, shows status through image indexes changed on OutInstaceForm's thread, and
 * calls the progress callback once. The constructor sets the shared static Globals.DBSOLUS
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Beldelin.EFD.IcmsIpi.BLL;
using Draberix.Database;
using Draberix.Beldelin.Entity.Contexts;
using Draberix.Beldelin.Entity.BeldelinEntities;
using System.Windows.Forms;
using Draberix.Beldelin.EFD.IcmsIpi.Web_References.WS_SPED_SP;

namespace Draberix.Beldelin.EFD.IcmsIpi.Services
{
    /// <summary>
    /// Plain holder with public fields. The numeric fields start at zero and data and totalizador
    /// at null, and nothing in the class computes vlrDiferenca from the other two values.
    /// </summary>
    public class totalizadores
    {
        public int codPDV = 0;
        public DateTime? data = null;
        public string totalizador = null;
        public decimal vlrMapaResumo = decimal.Zero;
        public decimal vlrVendas = decimal.Zero;
        public decimal vlrDiferenca = decimal.Zero;
    }

    /// <summary>
    /// Keeps one object per block in fields. Both generation methods call Dispose before any step,
    /// so a run works on new instances of the blocks Dispose replaces.
    /// </summary>
    public sealed class IcmsIpi : IEFD, IDisposable
    {
        #region " Variaveis"

        /// <summary>
        /// Set from the increment argument at the start of each run. Every step calls it with 1
        /// exactly once, on success or on failure, so a complete GerarArquivoDigital run adds 11
        /// and a complete GerarInventario run adds 6.
        /// </summary>
        private Action<int> IncrementaProgresso;
        BLOCO_0BO bloco0 = new BLOCO_0BO();
        BLOCO_1BO bloco1 = new BLOCO_1BO();
        BLOCO_9BO bloco9 = new BLOCO_9BO();
        BLOCO_BBO blocoB = new BLOCO_BBO();
        BLOCO_CBO blocoC = new BLOCO_CBO();
        BLOCO_DBO blocoD = new BLOCO_DBO();
        BLOCO_EBO blocoE = new BLOCO_EBO();
        BLOCO_GBO blocoG = new BLOCO_GBO();
        BLOCO_HBO blocoH = new BLOCO_HBO();
        BLOCO_KBO blocoK = new BLOCO_KBO();
        /// <summary>
        /// Must point to a control with a created handle before either generation method runs,
        /// because every status change goes through its Invoke.
        /// </summary>
        public Control OutInstaceForm = null;

        /// <summary>
        /// Replaced by the caller's list at each run. Steps find their item by exact DescricaoItem
        /// text, so a caption that differs from the strings below makes FindIndex return -1.
        /// </summary>
        private List<Draberix.Forms.ucItemList> listaUcItem = new List<Draberix.Forms.ucItemList>();

        #endregion

        #region " Informe EFD"

        /// <summary>
        /// Reads ConnectionParams[3] and [4], so that array must hold at least five entries. The
        /// context goes into a static, so constructing a second IcmsIpi replaces the context the
        /// first one set.
        /// </summary>
        public IcmsIpi(DatabaseConnection dbconnection)
        {
            #region " Conexão com Beldelin.Entity.DbContext database-first "

            Globals.DBSOLUS = new DBSOLUSContext(dbconnection.BaseType, dbconnection.ServerName, dbconnection.Database, dbconnection.ConnectionParams[3], dbconnection.ConnectionParams[4]);

            #endregion
        }

        /// <summary>
        /// Invoke runs the image change on OutInstaceForm's thread and waits for it to finish, and
        /// Application.DoEvents then processes pending messages so the new image can be drawn. An
        /// index of -1 makes the list indexer throw inside the invoked delegate.
        /// </summary>
        private void AtualizarEtapaBloco(int indexControle, int indexImage)
        {
            Action act = delegate { listaUcItem[indexControle].ImageIndex = indexImage; Application.DoEvents(); };
            OutInstaceForm.Invoke(act);
        }

        /// <summary>
        /// Every step follows one pattern. Before the work the item gets image 4. On success there
        /// is one progress tick and then image 0. On an exception there is one progress tick, then
        /// image 1, and the exception is rethrown, so later steps never run. For example, if block
        /// C fails, items 0 and B show 0, item C shows 1, and the callback has been called 3 times.
        /// </summary>
        public void GerarArquivoDigital(List<Draberix.Forms.ucItemList> list, Action<int> increment)
        {
            try
            {
                listaUcItem = list;
                IncrementaProgresso = increment;
                // Runs before any step, so each block's Gerar below is called on the instances
                // Dispose has just created.
                Dispose();
                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco 0"; });
                    AtualizarEtapaBloco(idx, 4);
                    bloco0.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    // FindIndex is repeated in every catch because the idx declared inside the try
                    // is out of scope there.
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco 0"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco B"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoB.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco B"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco C"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoC.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco C"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco D"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoD.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco D"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco E"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoE.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco E"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco G"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoG.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco G"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco H"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoH.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco H"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco K"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoK.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco K"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco 1"; });
                    AtualizarEtapaBloco(idx, 4);
                    bloco1.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco 1"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco 9"; });
                    AtualizarEtapaBloco(idx, 4);
                    bloco9.Gerar();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Bloco 9"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    // This text is built only after every Gerar above has returned without an
                    // exception. Block B's ArquivoDigitalBloco ends its text with a newline when
                    // it is not empty, which lets plain concatenation keep its records on their
                    // own lines.
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Finalizando Escrituração"; });
                    AtualizarEtapaBloco(idx, 4);
                    string conteudo = string.Empty;

                    // The concatenation order fixes the block order in the saved file: 0, B, C, D,
                    // E, G, H, K, 1, 9.
                    conteudo += bloco0.ArquivoDigitalBloco;
                    conteudo += blocoB.ArquivoDigitalBloco;
                    conteudo += blocoC.ArquivoDigitalBloco;
                    conteudo += blocoD.ArquivoDigitalBloco;
                    conteudo += blocoE.ArquivoDigitalBloco;
                    conteudo += blocoG.ArquivoDigitalBloco;
                    conteudo += blocoH.ArquivoDigitalBloco;
                    conteudo += blocoK.ArquivoDigitalBloco;
                    conteudo += bloco1.ArquivoDigitalBloco;
                    conteudo += bloco9.ArquivoDigitalBloco;

                    // On success the image 0 update happens inside SalvarArquivoDigital. A failed
                    // save shows image 2 and returns without throwing, so the progress tick below
                    // still runs in both cases.
                    SalvarArquivoDigital(idx, conteudo);
                    IncrementaProgresso(1);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Finalizando Escrituração"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SalvarArquivo reports the outcome as a bool, and false leads to image 2 plus a warning
        /// instead of an exception. When Globals.GerarRelatorios is set, the report takes the CNPJ
        /// of the first BLOCO_0._R0000 record, so that list must hold at least one record.
        /// </summary>
        public void SalvarArquivoDigital(int idx, string conteudo)
        {
            ArquivoDigital arquivo = new ArquivoDigital(null);

            if (arquivo.SalvarArquivo(conteudo))
            {
                AtualizarEtapaBloco(idx, 0);

                if (Globals.GerarRelatorios)
                {
                    Relatorios Rel = new Relatorios(BLOCO_0._R0000.FirstOrDefault().CNPJ, Globals.DtInicial, Globals.DtFinal, Globals.db);
                    // The message mentions reports only when GerarRelatorio returns true; either
                    // way it shows the directory of the saved file.
                    if (Rel.GerarRelatorio(false))
                        Draberix.Dialog.Msg.Information("Arquivos de escrituração e relatórios gerados em:\r\n" + arquivo.DiretorioArquivo);
                    else
                        Draberix.Dialog.Msg.Information("Arquivo de escrituração gerado em:\r\n" + arquivo.DiretorioArquivo);
                }
                else
                {
                    Draberix.Dialog.Msg.Information("Arquivo de escrituração gerado em:\r\n" + arquivo.DiretorioArquivo);
                }
            }
            else
            {
                AtualizarEtapaBloco(idx, 2);
                Draberix.Dialog.Msg.Warning("Não foi possível gravar a escrituração no sistema de arquivos.\r\nConsulte o log do evento gerado.");
            }
        }

        /// <summary>
        /// Same flow as SalvarArquivoDigital, but with SalvarArquivoInventario and no report step.
        /// The success message shows the full inventory file path.
        /// </summary>
        public void SalvarArquivoDigitalInventario(int idx, string conteudo)
        {
            ArquivoDigital arquivo = new ArquivoDigital(null);

            if (arquivo.SalvarArquivoInventario(conteudo))
            {
                AtualizarEtapaBloco(idx, 0);
                Draberix.Dialog.Msg.Information("O arquivo do inventário foi gerado em:\r\n" + arquivo.CaminhoCompletoArquivoInventario);
            }
            else
            {
                AtualizarEtapaBloco(idx, 2);
                Draberix.Dialog.Msg.Warning("Não foi possível gravar do inventário no sistema de arquivos.\r\nConsulte o log do evento gerado.");
            }
        }

        /// <summary>
        /// Runs only block H's register methods, with the same image and progress handling per step
        /// as GerarArquivoDigital. The steps run in the order H001, H010, H005, H020, H990, and
        /// only blocoH's text is saved.
        /// </summary>
        public void GerarInventario(List<Draberix.Forms.ucItemList> list, Action<int> increment)
        {
            try
            {
                listaUcItem = list;
                IncrementaProgresso = increment;
                // Dispose also replaces blocoH, so the registers are generated on a new block H
                // object.
                Dispose();
                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H001"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoH.GerarRegistroH001();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H001"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H010"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoH.GerarRegistroH010();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H010"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    // H005 is generated after H010 here. Each item is found by its text, so this
                    // order does not depend on where the items sit in the list.
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H005"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoH.GerarRegistroH005();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H005"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H020"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoH.GerarRegistroH020();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H020"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H990"; });
                    AtualizarEtapaBloco(idx, 4);
                    blocoH.GerarRegistroH990();
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 0);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Escriturando Registro H990"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

                try
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Gerando arquivo txt"; });
                    AtualizarEtapaBloco(idx, 4);
                    string conteudo = string.Empty;
                    // Only block H is written, so the inventory file holds exactly the registers
                    // generated by the steps above.
                    conteudo += blocoH.ArquivoDigitalBloco;
                    SalvarArquivoDigitalInventario(idx, conteudo);
                    IncrementaProgresso(1);
                }
                catch (Exception)
                {
                    int idx = listaUcItem.FindIndex(delegate(Draberix.Forms.ucItemList uc) { return uc.DescricaoItem == "Gerando arquivo txt"; });
                    IncrementaProgresso(1);
                    AtualizarEtapaBloco(idx, 1);
                    throw;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region " IDisposable implementation "

        /// <summary>
        /// Replaces eight of the ten block fields with new objects and releases nothing. blocoB and
        /// blocoK are not reassigned here, so they keep the instances created at field
        /// initialization across runs.
        /// </summary>
        public void Dispose()
        {
            bloco0 = new BLOCO_0BO();
            bloco1 = new BLOCO_1BO();
            bloco9 = new BLOCO_9BO();
            blocoC = new BLOCO_CBO();
            blocoD = new BLOCO_DBO();
            blocoE = new BLOCO_EBO();
            blocoG = new BLOCO_GBO();
            blocoH = new BLOCO_HBO();
        }

        #endregion
    }
}
