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

    static object Read(string Sql)
    {
        return Utility.GetDAO("bririvik_bravotra").GetDataTable(Sql).Rows[0][0];
    }

    static void SetSession()
    {
        HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
        SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
            new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
    }

    static string[] Texts(RadComboBox ComboBox)
    {
        return ComboBox.Items.Cast<System.Web.UI.WebControls.ListItem>().Select(Item => Item.Text).ToArray();
    }

    [Fact]
    public void ConsEnviarIdpbsedeListsMonthlyTotals()
    {
        int RowCount;
        DataTable Table = new bririvik_telmetor_CONS_ENVIAR_IDPBSEDEDataProvider(null, "CONS_ENVIAR_IDPBSEDE", "bririvik_telmetor", "", "CONS_ENVIAR_IDPBSEDE").SelectItems(0, 100, out RowCount);
        Assert.Equal(2, RowCount);
        Assert.Equal(new[] { "Dizimos", "Ofertas" }, Table.Rows.Cast<DataRow>().Select(Row => (string)Row["CAT_NOME"]));
        Assert.Equal(new[] { 1500.00m, 320.75m }, Table.Rows.Cast<DataRow>().Select(Row => (decimal)Row["TotalReceita"]));
        Assert.Equal(200.50m, Table.Rows[0]["TotalDespesa"]);
    }

    [Fact]
    public void SelecionarSupervisorCascadesFiltersAndShowsChoice()
    {
        PrvSelecionarSupervisorPageProvider Provider = new PrvSelecionarSupervisorPageProvider(new PrvSelecionarSupervisor());
        RadComboBox ComboBox = new RadComboBox();
        Assert.True(Provider.FillCombo(Provider.ComboBox3Provider, ComboBox, 100, "su ", true, null));
        Assert.Equal(new[] { "2-Sul" }, Texts(ComboBox));
        Provider.FillCombo(Provider.ComboBox2Provider, ComboBox, 100, "", true, new Dictionary<string, object> { { "ComboBox3", "1" } });
        Assert.Equal(new[] { "1-Centro", "2-Leste" }, Texts(ComboBox));
        Provider.FillCombo(Provider.ComboBox1Provider, ComboBox, 100, "", true, new Dictionary<string, object> { { "ComboBox3", "1" }, { "ComboBox2", "1" } });
        Assert.Equal(new[] { "S1-Maria", "S2-Paulo" }, Texts(ComboBox));

        Provider.AliasVariables["ComboBox3Field"] = "1";
        Provider.AliasVariables["ComboBox2Field"] = "1";
        Assert.Equal("S1-Maria", Provider.GetItemText(Provider.ComboBox1Provider, Provider.GetComboItem(Provider.ComboBox1Provider, "S1")));
        Assert.Equal("", Provider.GetItemText(Provider.ComboBox1Provider, Provider.GetComboItem(Provider.ComboBox1Provider, "S4")));
        Assert.Equal("1-Centro", Provider.GetItemText(Provider.ComboBox2Provider, Provider.GetComboItem(Provider.ComboBox2Provider, "1")));
    }

    [Fact]
    public void FillComboFromItemsFiltersByTypedText()
    {
        PrvSelecionarSupervisorPageProvider Provider = new PrvSelecionarSupervisorPageProvider(new PrvSelecionarSupervisor());
        RadComboBox ComboBox = new RadComboBox();
        List<RadComboBoxDataItem> Items = new List<RadComboBoxDataItem> { new RadComboBoxDataItem { Text = "Norte", Value = "1" }, new RadComboBoxDataItem { Text = "Sul", Value = "2" } };
        Assert.True(Provider.FillCombo(Items, ComboBox, 100, "NOR", true));
        Assert.Equal(new[] { "Norte" }, Texts(ComboBox));
        Assert.False(Provider.FillCombo(Items, ComboBox, 100, "Leste", true));
    }

    [Fact]
    public void InscricaoCursoAddsOneEnrolledStudent()
    {
        SetSession();
        long Before = Convert.ToInt64(Read("SELECT Inscritos FROM turma WHERE Turma = 2"));
        Processo_Inscricao_CursoProcessProvider Processo = new Processo_Inscricao_CursoProcessProvider(new Processos());
        Processo.AliasVariables["Turma"] = "2";
        Processo.ExecutePreDefinedProcess();
        Assert.Equal(Before + 1, Convert.ToInt64(Read("SELECT Inscritos FROM turma WHERE Turma = 2")));
    }

    [Fact]
    public void InscricaoCursoWithoutTurmaRollsBackAndRethrows()
    {
        SetSession();
        Processo_Inscricao_CursoProcessProvider Processo = new Processo_Inscricao_CursoProcessProvider(new Processos());
        Assert.Throws<KeyNotFoundException>(() => Processo.ExecutePreDefinedProcess());
        Assert.Null(HttpContext.Current.Session["AllDaos"]);
        Processo.AliasVariables["Turma"] = "1";
        Processo.ExecutePreDefinedProcess(); // a transaction left open would refuse to begin again
    }

    [Fact]
    public void ReabrirMesVigenteOpensCurrentMonth()
    {
        SetSession();
        Utility.GetDAO("bririvik_bravotra").ExecuteNonQuery("UPDATE TB_MESES_USADOS SET Fechado = 1");
        new Processo_Reabrer_mes_vigenteProcessProvider(new Processos()).ExecutePreDefinedProcess();
        Assert.Equal(0L, Convert.ToInt64(Read("SELECT Fechado FROM TB_MESES_USADOS WHERE mesReferencia = MONTH(CURDATE()) AND anoReferencia = YEAR(CURDATE())")));
        Assert.Equal(1L, Convert.ToInt64(Read("SELECT MIN(Fechado) FROM TB_MESES_USADOS WHERE mesReferencia <> MONTH(CURDATE())")));
    }

    [Fact]
    public async Task EmailComprovanteSendsFilledReceipt()
    {
        TcpListener Listener = new TcpListener(IPAddress.Loopback, 2525);
        Listener.Start();
        Task<string> Received = Task.Run(() => Receive(Listener));
        Assert.True(new EmailComprovanteCorrentistaEmailProvider("Dizimo", "05/12/2026", 2, "150,00", "PIX", "Contribuicao recebida").Send());
        string Mail = await Received;
        Assert.Contains("RCPT TO:<marta@exemplo.example>", Mail);
        Assert.Contains("RCPT TO:<jose@exemplo.example>", Mail);
        Assert.Contains("Subject: Contribuicao recebida", Mail);
        Assert.Contains("Prezado(a) Marta e Jose Lima,", Mail);
        Assert.Contains("Valor: 150,00", Mail);
        Assert.Contains("Igreja Exemplo - www.igreja.example", Mail);
    }

    // A small SMTP server: answers each command and returns all the client wrote.
    static string Receive(TcpListener Listener)
    {
        using (TcpClient Client = Listener.AcceptTcpClient())
        {
            StreamReader Reader = new StreamReader(Client.GetStream());
            StreamWriter Writer = new StreamWriter(Client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            StringBuilder Mail = new StringBuilder();
            bool Data = false;
            Writer.WriteLine("220 test");
            for (string Line; (Line = Reader.ReadLine()) != null && Line != "QUIT"; Mail.AppendLine(Line))
            {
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
