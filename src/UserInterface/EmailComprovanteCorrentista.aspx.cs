/*
 * Builds an e-mail from six text boxes when Enviar fires, then reports in one label whether it was
 * sent and to which address.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PROJETO.UserInterface
{
    public class EmailComprovanteCorrentista : Page
    {
        protected TextBox Tipo, Data, Correntista, Valor, Forma, Situacao;
        protected Label Resultado;

        protected void Enviar(object sender, EventArgs e)
        {
            try
            {
                EmailComprovanteCorrentistaEmailProvider Email = new EmailComprovanteCorrentistaEmailProvider(Tipo.Text, Data.Text, Convert.ToDouble(Correntista.Text), Valor.Text, Forma.Text, Situacao.Text);
                Resultado.Text = Email.Send() ? "E-mail enviado para " + Email.DestinatarioEmail + "." : "E-mail não enviado.";
            }
            catch (Exception ex)
            {
                Resultado.Text = ex.Message;
            }
        }
    }
}
