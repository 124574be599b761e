/*
 * Integration tests that run the providers against the bririvik_bravotra and bririvik_telmetor
 * connections. They cover a listing query, cascading combo filters, two transactional processes,
 * and a receipt e-mail sent to a loopback SMTP listener. Read fetches one number for checking rows
 * afterwards. SetSession gives the process tests an HTTP context with an in-process session, since
 * the processes keep their DAOs there. Texts flattens a combo box into one comparable string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using PROJETO.UserInterface;
using Telerik.Web.UI;
using Xunit;

public class Tests
{
    // Mono's System.Web reads the configuration as a hosted application's: the Web.config beside the tests.
    static Tests()
    {
        AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory + "/");
        AppDomain.CurrentDomain.SetData(".appVPath", "/");
    }

    static long Read(string Sql)
    {
        // Takes the first column of the first row, so a query that returns no rows throws.
        return Convert.ToInt64(Utility.GetDAO("bririvik_bravotra").GetDataTable(Sql).Rows[0][0]);
    }

    static void SetSession()
    {
        // A fresh context and session per call, so HttpContext.Current.Session exists when a
        // process writes AllDaos.
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
        SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
            new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
    }

    static string Texts(RadComboBox ComboBox)
    {
        return string.Join(",", ComboBox.Items.Cast<ListItem>().Select(Item => Item.Text));
    }

    [Fact]
    public void ConsEnviarIdpbsedeListsMonthlyTotals()
    {
        int RowCount;
        var Rows = new bririvik_telmetor_CONS_ENVIAR_IDPBSEDEDataProvider(null, "CONS_ENVIAR_IDPBSEDE", "bririvik_telmetor", "", "CONS_ENVIAR_IDPBSEDE").SelectItems(0, 100, out RowCount).Rows.Cast<DataRow>();
        Assert.Equal(2, RowCount);
        Assert.Equal(new[] { "Dizimos", "Ofertas" }, Rows.Select(Row => (string)Row["CAT_NOME"]));
        // Totals are read per row, income then expense: 1500.00 and 200.50 for the first category,
        // then 320.75 and 0 for the second.
        Assert.Equal(new[] { 1500.00m, 200.50m, 320.75m, 0m }, Rows.SelectMany(Row => new[] { (decimal)Row["TotalReceita"], (decimal)Row["TotalDespesa"] }));
    }

    [Fact]
    public void SelecionarSupervisorCascadesFiltersAndShowsChoice()
    {
        var Provider = new PrvSelecionarSupervisorPageProvider(new PrvSelecionarSupervisor());
        var ComboBox = new RadComboBox();
        Assert.True(Provider.FillCombo(Provider.ComboBox3Provider, ComboBox, 100, "su ", true, null));
        Assert.Equal("2-Sul", Texts(ComboBox));
        // The last argument carries the selected parent values, so each child list is limited by
        // them. ComboBox2 is filtered by ComboBox3, and ComboBox1 by both.
        Provider.FillCombo(Provider.ComboBox2Provider, ComboBox, 100, "", true, new Dictionary<string, object> { { "ComboBox3", "1" } });
        Assert.Equal("1-Centro,2-Leste", Texts(ComboBox));
        Provider.FillCombo(Provider.ComboBox1Provider, ComboBox, 100, "", true, new Dictionary<string, object> { { "ComboBox3", "1" }, { "ComboBox2", "1" } });
        Assert.Equal("S1-Maria,S2-Paulo", Texts(ComboBox));

        // Parent values are set as alias variables before looking up single codes. A known code is
        // expected to give its display text, and the unknown S4 an empty string.
        Provider.AliasVariables["ComboBox3Field"] = "1";
        Provider.AliasVariables["ComboBox2Field"] = "1";
        Assert.Equal("S1-Maria", Provider.GetItemText(Provider.ComboBox1Provider, Provider.GetComboItem(Provider.ComboBox1Provider, "S1")));
        Assert.Equal("", Provider.GetItemText(Provider.ComboBox1Provider, Provider.GetComboItem(Provider.ComboBox1Provider, "S4")));

        var Items = new List<RadComboBoxDataItem> { new RadComboBoxDataItem { Text = "Norte", Value = "1" }, new RadComboBoxDataItem { Text = "Sul", Value = "2" } };
        // The list overload filters items that are already loaded by the typed text. NOR is
        // expected to match Norte, and no match returns false.
        Assert.True(Provider.FillCombo(Items, ComboBox, 100, "NOR", true));
        Assert.Equal("Norte", Texts(ComboBox));
        Assert.False(Provider.FillCombo(Items, ComboBox, 100, "Leste", true));
    }

    [Fact]
    public void InscricaoCursoRollsBackOnErrorAndCommitsOneMoreStudent()
    {
        SetSession();
        long Before = Read("SELECT Inscritos FROM turma WHERE Turma = 2");
        var Processo = new Processo_Inscricao_CursoProcessProvider(new Processos());
        Assert.Throws<KeyNotFoundException>(() => Processo.ExecutePreDefinedProcess());
        // The failed run must have cleared the session entry on its way out.
        Assert.Null(HttpContext.Current.Session["AllDaos"]);
        Processo.AliasVariables["Turma"] = "2";
        Processo.ExecutePreDefinedProcess(); // a transaction left open would refuse to begin again
        Assert.Equal(Before + 1, Read("SELECT Inscritos FROM turma WHERE Turma = 2"));
    }

    [Fact]
    public void ReabrirMesVigenteOpensOnlyCurrentMonth()
    {
        SetSession();
        // Every month is closed first, so only the process can make the current month open again.
        Utility.GetDAO("bririvik_bravotra").ExecuteNonQuery("UPDATE TB_MESES_USADOS SET Fechado = 1");
        new Processo_Reabrer_mes_vigenteProcessProvider(new Processos()).ExecutePreDefinedProcess();
        Assert.Equal(0, Read("SELECT Fechado FROM TB_MESES_USADOS WHERE mesReferencia = MONTH(CURDATE()) AND anoReferencia = YEAR(CURDATE())"));
        // MIN stays 1 only if no other month was reopened.
        Assert.Equal(1, Read("SELECT MIN(Fechado) FROM TB_MESES_USADOS WHERE mesReferencia <> MONTH(CURDATE())"));
    }

    [Fact]
    public async Task EmailComprovanteSendsFilledReceipt()
    {
        var Listener = new TcpListener(IPAddress.Loopback, 2525);
        // Started before Send, with Receive on another thread, so the client finds a server
        // waiting.
        Listener.Start();
        var Received = Task.Run(() => Receive(Listener));
        var Email = new EmailComprovanteCorrentistaEmailProvider("Dizimo", "05/12/2026", 2, "150,00", "PIX", "Contribuicao recebida");
        Assert.True(Email.Send());
        // Receive serves one client and then stops the listener, so only the first message is
        // captured; this second Send is expected to return false.
        Email.Destinatarios.Add("Marta;marta");
        Assert.False(Email.Send());
        string Mail = await Received;
        foreach (string Part in new[] { "RCPT TO:<marta@exemplo.example>", "RCPT TO:<jose@exemplo.example>", "Subject: Contribuicao recebida",
                                        "Prezado(a) Marta e Jose Lima,", "Valor: 150,00", "Igreja Exemplo - www.igreja.example" })
            Assert.Contains(Part, Mail);
    }

    // A small SMTP server: answers each command and returns all the client wrote.
    static string Receive(TcpListener Listener)
    {
        using (TcpClient Client = Listener.AcceptTcpClient())
        {
            var Reader = new StreamReader(Client.GetStream());
            var Writer = new StreamWriter(Client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            var Mail = new StringBuilder();
            bool Data = false;
            Writer.WriteLine("220 test");
            // Each line is recorded after it is answered. QUIT or a closed stream ends the loop,
            // so QUIT itself is not recorded.
            for (string Line; (Line = Reader.ReadLine()) != null && Line != "QUIT"; Mail.AppendLine(Line))
            {
                // Inside DATA, message lines get no reply until the lone dot. For example, DATA
                // sets Data and answers 354, body lines are skipped, and the dot sets Data back to
                // false and answers 250.
                if (Data && Line != ".") continue;
                Data = Line == "DATA";
                Writer.WriteLine(Data ? "354 go on" : "250 ok");
            }
            Writer.WriteLine("221 bye");
            Listener.Stop();
            return Mail.ToString();
        }
    }
}
