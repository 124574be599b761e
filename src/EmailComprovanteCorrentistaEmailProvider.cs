/*
 * Builds and sends an HTML receipt email about one contribution to an account holder. The
 * constructor stores the contribution parameters, then loads the TB_CORRENTISTA row whose COR_ID
 * equals ParamIDCorrentista and the first igreja row. Those rows supply the recipient and sender
 * names and parts of the body. Conteudo reads a template file and replaces its tokens. Send
 * addresses the message from Destinatarios or the account holder's email, sends it over SMTP with
 * settings from appSettings, and reports success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using PROJETO.DataProviders;
using System.Data;
using Telerik.Web.UI;
using System.Web.UI;
using System.Web.UI.WebControls;   
using System.Net.Mail;
using COMPONENTS.Data;
using System.Runtime.CompilerServices;

public class EmailComprovanteCorrentistaEmailProvider
{
  public bririvik_bravotra_TB_CORRENTISTADataProvider AUX_TB_CORRENTISTAProvider;
  public bririvik_bravotra_igrejaDataProvider AUX_igrejaProvider;
    public string ParamTipoContribuicao = "";
    public string ParamDataContribuicao = "";
    public Double ParamIDCorrentista = 0;
    public string ParamValor = "";
    public string ParamForma = "";
    public string ParamAtualizacao = "";
    /// <param name="ParamTipoContribuicao">Tipo da Contribuição</param>
    /// <param name="ParamDataContribuicao">Data da Contribuição</param>
    /// <param name="ParamIDCorrentista">ID do Correntista</param>
    /// <param name="ParamValor">Valor</param>
    /// <param name="ParamForma">Forma da Contribuição</param>
    /// <param name="ParamAtualizacao">Situação da Contribuição</param>
    public EmailComprovanteCorrentistaEmailProvider(string ParamTipoContribuicao, string ParamDataContribuicao, Double ParamIDCorrentista, string ParamValor, string ParamForma, string ParamAtualizacao)
    {
        // Both lists exist before any query runs, so callers can add attachments or recipients
        // before calling Send.
        Attachments = new List<Attachment>();

        Destinatarios = new List<string>();
        this.ParamTipoContribuicao = ParamTipoContribuicao;
        this.ParamDataContribuicao = ParamDataContribuicao;
        this.ParamIDCorrentista = ParamIDCorrentista;
        this.ParamValor = ParamValor;
        this.ParamForma = ParamForma;
        this.ParamAtualizacao = ParamAtualizacao;

    AUX_TB_CORRENTISTAProvider = new bririvik_bravotra_TB_CORRENTISTADataProvider(null, "TB_CORRENTISTA", "bririvik_bravotra", "PK_TB_CORRENTISTA", "AUX_TB_CORRENTISTA");
    // SetParametersValues must run before SelectItem so the COR_ID filter is in place when the
    // first matching row is read.
    SetParametersValues(AUX_TB_CORRENTISTAProvider);
    AUX_TB_CORRENTISTAProvider.SelectItem(1, FormPositioningEnum.First, false, new bririvik_bravotra_TB_CORRENTISTAItem("bririvik_bravotra"));
    AUX_igrejaProvider = new bririvik_bravotra_igrejaDataProvider(null, "igreja", "bririvik_bravotra", "", "AUX_igreja");
    SetParametersValues(AUX_igrejaProvider);
    // SetParametersValues only matches the TB_CORRENTISTA provider, so this query sets no
    // parameter and positions on the first igreja row.
    AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false, new bririvik_bravotra_igrejaItem("bririvik_bravotra"));
  }
  public void SetParametersValues(GeneralDataProvider Provider)
  { 
    // Sets COR_ID only when the provider uses the PK_TB_CORRENTISTA index, whose parameter list
    // contains that key.
    if (Provider == AUX_TB_CORRENTISTAProvider && Provider.IndexName == "PK_TB_CORRENTISTA")
    {
      Provider.Parameters["COR_ID"].Parameter.SetValue(ParamIDCorrentista);
    }
  }
  public string DestinatarioEmail
  {
    get
    {
      // This value may hold several addresses separated by commas. Send splits them.
      return AUX_TB_CORRENTISTAProvider.Item["COR_EMAIL"].GetValue().ToString();
    }
  }
  public string DestinatarioNome
  {
    get
    {
      return AUX_TB_CORRENTISTAProvider.Item["COR_NOME"].GetValue().ToString();
    }
  }
  public string RemetenteEmail
  {
    get{return "suporte@empresa.example";}
  }
  public string RemetenteNome
  {
    get
    {
      return AUX_igrejaProvider.Item["nome"].GetValue().ToString();
    }
  }
  public string Usuario
  {
    get{return "suporte@empresa.example";}
  }
  public string Senha
  {
    get{return "SMTP_PASSWORD_PLACEHOLDER";}
  }
  public string Assunto
  {
    get{return ParamAtualizacao.ToString();}
  }
  public string Conteudo
  {
    get
    {
      // The template is read from disk on every access. A missing file throws, and Send turns that
      // into false.
      string sbody = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + "\\Finaneiro\\Email\\EmailComprovanteCorrentistaEmailBody.gwmail");
      // Removes every occurrence of the marker character. Then each token is replaced with the
      // matching parameter or igreja field value.
      sbody = sbody.Replace("¥","");
      sbody = sbody.Replace("ÞDestinatarioNomeÞ",DestinatarioNome);
      sbody = sbody.Replace("µP389Pµ",ParamTipoContribuicao);
      sbody = sbody.Replace("µP390Pµ",ParamDataContribuicao);
      sbody = sbody.Replace("µP392Pµ",ParamValor);
      sbody = sbody.Replace("µP393Pµ",ParamForma);
      sbody = sbody.Replace("µF36444|583832Fµ", AUX_igrejaProvider.Item["nome"].GetValue().ToString());
      sbody = sbody.Replace("µF36444|591665Fµ", AUX_igrejaProvider.Item["website"].GetValue().ToString());

      return sbody;
    }
  }
  public string Smtp
  {
    get
    {
      return System.Configuration.ConfigurationManager.AppSettings["Smtp"] ?? "smtp.gmail.com";
    }
  }
  public int Porta
  {
    get
    {
      // A missing "Porta" key defaults to 587 and a missing "SSL" key to true. A value that
      // doesn't parse throws, which Send turns into false.
      return Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["Porta"] ?? "587");
    }
  }
  public bool SSL
  {
    get
    {
      return Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["SSL"] ?? "true");
    }
  }

    public List<Attachment> Attachments { get; set; }

    public List<string> Destinatarios { get; set; }

    public bool Send()
    {
      try
      {
        MailMessage myMessage = new MailMessage();
        if (Destinatarios.Count == 0)
        {
          // With no explicit recipients, "a@x,b@x" gives two To addresses that both use
          // DestinatarioNome as the display name.
          string[] dest = DestinatarioEmail.Split(',');
          foreach (string endereco in dest)
          {
            MailAddress mailTo = new MailAddress(endereco, DestinatarioNome);
            myMessage.To.Add(mailTo);
          }
        }
        else
        {
          foreach (string dest in Destinatarios)
          {
            // Each entry must be "name;address", with the name first. An entry without ';' throws
            // on destinatario[1], so Send returns false.
            string[] destinatario = dest.Split(';');
            MailAddress mailTo = new MailAddress(destinatario[1], destinatario[0]);
            myMessage.To.Add(mailTo);
          }
        }
        myMessage.From = new MailAddress(RemetenteEmail, RemetenteNome);

        myMessage.Subject = Assunto;
        myMessage.IsBodyHtml = true;
        myMessage.Body = Conteudo;
        foreach (Attachment att in Attachments)
        {
          myMessage.Attachments.Add(att);
        }

        SmtpClient mySmtpClient = new SmtpClient(Smtp, Porta);
        mySmtpClient.UseDefaultCredentials = false;
        mySmtpClient.Credentials = new System.Net.NetworkCredential(Usuario, Senha);
        mySmtpClient.EnableSsl = SSL;
        // Sending is synchronous, so the caller waits for the SMTP exchange to finish.
        mySmtpClient.Send(myMessage);
        myMessage.Dispose();

        mySmtpClient = null;

        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
}
