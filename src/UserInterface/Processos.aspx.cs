/*
 * Runs two database processes from button handlers, passing the page itself as the provider so
 * each process sees the table "turma" and the database named here. Both go through Executar, which
 * shows either a success text or the exception message in one label.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.UserInterface
{
    public class Processos : Page, IGeneralDataProvider
    {
        protected TextBox Turma;
        protected Label Resultado;

        public GeneralDataProvider DataProvider { get; set; }
        public string TableName { get { return "turma"; } }
        public string DatabaseName { get { return "bririvik_bravotra"; } }

        protected void Inscrever(object sender, EventArgs e)
        {
            // The class typed in Turma is stored in the process's alias variables before Executar
            // runs the process.
            Processo_Inscricao_CursoProcessProvider Processo = new Processo_Inscricao_CursoProcessProvider(this);
            Processo.AliasVariables["Turma"] = Turma.Text;
            Executar(Processo.ExecutePreDefinedProcess, "Inscrição feita na turma " + Turma.Text + ".");
        }

        protected void Reabrir(object sender, EventArgs e)
        {
            Executar(new Processo_Reabrer_mes_vigenteProcessProvider(this).ExecutePreDefinedProcess, "Mês vigente reaberto.");
        }

        /// <summary>
        /// The success text is set only after Processo returns without throwing; an exception puts
        /// its message there instead, so the label never shows both.
        /// </summary>
        void Executar(Action Processo, string Feito)
        {
            try
            {
                Processo();
                Resultado.Text = Feito;
            }
            catch (Exception ex)
            {
                Resultado.Text = ex.Message;
            }
        }
    }
}
