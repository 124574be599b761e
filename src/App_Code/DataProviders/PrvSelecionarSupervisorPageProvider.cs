/*
 * Backs a page with three linked combo boxes (distrito, cordenacao, supervisao) over a main
 * cordenacao record. The constructor sets up the main data provider and one provider per combo,
 * and each one points back here through PageProvider. FillCombo loads up to 100 rows per combo.
 * The coordination list is narrowed by the chosen district, and the supervision list by
 * coordination plus district, both read from client fields. GetComboItem finds one row by value
 * with the same narrowing, read from AliasVariables. The process and entry hooks only build empty
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using COMPONENTS.Controls;
using COMPONENTS.Data;
using COMPONENTS.Database;
using System.Data;
using Telerik.Web.UI;
using COMPONENTS.Administration;
using System.Diagnostics;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using System.Xml.Linq;
using COMPONENTS.Reporting;


namespace PROJETO.DataProviders
{
  public class PrvSelecionarSupervisorPageProvider : GeneralProvider
  {
    public bririvik_bravotra_distritoDataProvider ComboBox3Provider;
    public bririvik_bravotra_cordenacaoDataProvider ComboBox2Provider;
    public bririvik_bravotra_supervisaoDataProvider ComboBox1Provider;
    public PrvSelecionarSupervisorPageProvider(IGeneralDataProvider Provider)
    {
     MainProvider = Provider;
     // The main provider's DataProvider is replaced with a cordenacao provider keyed by
     // PK_cordenacao. The PageProvider back-reference lets the data layer call this class's
     // overrides, such as GetDataProviderItem and GetItemText.
     MainProvider.DataProvider = new bririvik_bravotra_cordenacaoDataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_cordenacao", "PrvSelecionarSupervisor"); MainProvider.DataProvider.PageProvider = this;
 ComboBox3Provider = new bririvik_bravotra_distritoDataProvider(MainProvider, "distrito", "bririvik_bravotra", "", "PrvSelecionarSupervisor_ComboBox3ProviderAlias"); ComboBox3Provider.PageProvider = this;
 // Each combo provider uses its own alias and the shared GeneralCreatingParameters handler, so
 // parameter creation is the same for all three.
 ComboBox3Provider.CreatingParameters+= new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
 ComboBox2Provider = new bririvik_bravotra_cordenacaoDataProvider(MainProvider, "cordenacao", "bririvik_bravotra", "", "PrvSelecionarSupervisor_ComboBox2ProviderAlias"); ComboBox2Provider.PageProvider = this;
 ComboBox2Provider.CreatingParameters+= new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
 ComboBox1Provider = new bririvik_bravotra_supervisaoDataProvider(MainProvider, "supervisao", "bririvik_bravotra", "", "PrvSelecionarSupervisor_ComboBox1ProviderAlias"); ComboBox1Provider.PageProvider = this;
 ComboBox1Provider.CreatingParameters+= new GeneralDataProvider.CreatingParametersEventHandler(GeneralDataProvider.GeneralCreatingParameters);
}
/// <summary>
/// Picks the item shape by comparing references. Combo items are built with only their code and
/// name columns. The main item gets no column list. Any other provider falls back to its current
/// Item.
/// </summary>
public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
{
     if (Provider == MainProvider.DataProvider)
     {
          return new bririvik_bravotra_cordenacaoItem(MainProvider.DatabaseName);
     }
     else 
     if (Provider == ComboBox3Provider)
     {
          return new bririvik_bravotra_distritoItem(Provider.DataBaseName, new string[]{"Distrito","Distrito_Nome"});
     }
     else 
     if (Provider == ComboBox2Provider)
     {
          return new bririvik_bravotra_cordenacaoItem(Provider.DataBaseName, new string[]{"Coordenacao","Coordenacao_Nome"});
     }
     else 
     if (Provider == ComboBox1Provider)
     {
          return new bririvik_bravotra_supervisaoItem(Provider.DataBaseName, new string[]{"Supervisao","Supervisao_Nome"});
     }
     else return Provider.Item;
   }
   /// <summary>
   /// Joins code and name with a hyphen: code 12 and name "Centro" give "12-Centro". Returns ""
   /// when either value is null or the provider is not one of the combos.
   /// </summary>
   public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
   {
     if (Provider == ComboBox3Provider)
     {
        if ((Item["Distrito"].GetValue() != null) && Item["Distrito_Nome"].GetValue() != null)
        {
           return Item["Distrito"].GetValue().ToString() + "-" + Item["Distrito_Nome"].GetValue().ToString();
        }
        
     }
     else 
     if (Provider == ComboBox2Provider)
     {
        if ((Item["Coordenacao"].GetValue() != null) && Item["Coordenacao_Nome"].GetValue() != null)
        {
           return Item["Coordenacao"].GetValue().ToString() + "-" + Item["Coordenacao_Nome"].GetValue().ToString();
        }
        
     }
     else 
     if (Provider == ComboBox1Provider)
     {
        if ((Item["Supervisao"].GetValue() != null) && Item["Supervisao_Nome"].GetValue() != null)
        {
           return Item["Supervisao"].GetValue().ToString() + "-" + Item["Supervisao_Nome"].GetValue().ToString();
        }
        
     }
     return "";
   }
   /// <summary>
   /// Returns the raw code used as the combo value. It gives "" for a known combo whose code is
   /// null, and null for any other provider, so the two cases can be told apart.
   /// </summary>
   public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
   {
     if (Provider == ComboBox3Provider)
     {
        if (Item["Distrito"].GetValue() != null)
        {
           return Item["Distrito"].GetValue();
        }
        else return "";
     }
     else 
     if (Provider == ComboBox2Provider)
     {
        if (Item["Coordenacao"].GetValue() != null)
        {
           return Item["Coordenacao"].GetValue();
        }
        else return "";
     }
     else 
     if (Provider == ComboBox1Provider)
     {
        if (Item["Supervisao"].GetValue() != null)
        {
           return Item["Supervisao"].GetValue();
        }
        else return "";
     }
     return null;
   }
   public override void FillAuxiliarTables()
   {
   }
   public override int GetMaxProcessLanc()
   {
      return 1;
   }
   public override void GetTableIdentity()
   {
      // Moves the main provider back onto its current record through PK_cordenacao, passing the
      // formatted key values in Coordenacao, Distrito order.
      MainProvider.DataProvider.FindRecord("PK_cordenacao", false, MainProvider.DataProvider.Item["Coordenacao"].GetFormattedValue(), MainProvider.DataProvider.Item["Distrito"].GetFormattedValue());
   }
   public override string CreateProcessBeforeInsert(string FieldName)
   {
      
      return "";
   }                                                   
   public override void CreateProcess(int Pos)
   {
      CreateProcess("", true, Pos);
   }
   /// <summary>
   /// Rebuilds Process through CreateProcess, then runs whatever it holds against the main Dao. The
   /// count check skips ExecuteProcess when nothing was added.
   /// </summary>
   public void ExecuteSingleProcess(string ProcessName)
   {                                
      CreateProcess(ProcessName, false);
      List<Process> pro = new List<Process>(this.Process.Values);
      if (pro.Count > 0) DataProcessEntry.ExecuteProcess(pro, MainProvider.DataProvider.Dao);
   }
   public void CreateProcess(string ProcessName, bool AllProcess)
   {
      CreateProcess(ProcessName, AllProcess, -1);
   }
   public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
   {
      // A new dictionary on each call means processes from an earlier call never carry over.
      Process = new Dictionary<string, Process>();
      Process.Clear();
   }
   public override void CreateReverseProcess(int Pos, string SituationProcess)
   {
      ReverseProcess = new Dictionary<string, Process>();
      ReverseProcess.Clear();
   }
   /// <summary>
   /// Resets Entries for every command. The Insert/Update and Delete branches add nothing, so the
   /// result is always empty.
   /// </summary>
   public override void CreateEntries(EntryCommand EntryCommand)
   {
      Entries = new Dictionary<string, Entry>();
      Entries.Clear();
      if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
      {
      }
      else if (EntryCommand == EntryCommand.Delete)
      {
      }
   }
   public override void CreateEntriesItems(Entry Entry, int vgNparc)
   {
      Entry.EntryItems.Clear();
   }
   /// <summary>
   /// Finds the single row behind a selected combo value. An empty Value, an unknown provider or
   /// any exception inside gives null.
   /// </summary>
   public override GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
   {
    try
    {
      if ((Provider == ComboBox3Provider) && (!string.IsNullOrEmpty(Value)))
      {
        Provider.FindRecord(new Dictionary<string, object> { { "Distrito", Value } });
        return Provider.Item;
      }
      else
      if ((Provider == ComboBox2Provider) && (!string.IsNullOrEmpty(Value)))
      {
        try
 {
          // Limits coordinations to the district held in AliasVariables["ComboBox3Field"]. If that
          // key is missing, the exception is caught and FindRecord runs with whatever FiltroAtual
          // already holds.
          Provider.FiltroAtual = Provider.Dao.PoeColAspas("Distrito") +" = "+ Provider.Dao.ToSql(AliasVariables["ComboBox3Field"].ToString(), FieldType.Str, true);

        }
        catch
        {
        }
        Provider.FindRecord(new Dictionary<string, object> { { "Coordenacao", Value } });
        return Provider.Item;
      }
      else
      if ((Provider == ComboBox1Provider) && (!string.IsNullOrEmpty(Value)))
      {
        try
 {
          // Builds a condition of the form (Coordenacao = <coordination>) and Distrito =
          // <district>. Column names are quoted by PoeColAspas and values are converted by ToSql
          // as strings.
          Provider.FiltroAtual = "("+ Provider.Dao.PoeColAspas("Coordenacao") +" = "+ Provider.Dao.ToSql(AliasVariables["ComboBox2Field"].ToString(), FieldType.Str, true) + " ) and "+ Provider.Dao.PoeColAspas("Distrito") +" = "+ Provider.Dao.ToSql(AliasVariables["ComboBox3Field"].ToString(), FieldType.Str, true);

        }
        catch
        {
        }
        Provider.FindRecord(new Dictionary<string, object> { { "Supervisao", Value } });
        return Provider.Item;
      }
    }
    catch
    {
    }
        return null;
   }
   public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
   {
      return FillCombo(Provider, ComboBox, NumberOfItems, TextFilter, AllowFilter, null);
   }
   /// <summary>
   /// Each branch calls ResetParameters first so filters from an earlier call don't leak in. It
   /// then applies the typed text to the code and name fields when AllowFilter is set and reads
   /// rows from 0 to 100. It returns true only when RowCount is above zero. An unknown provider or
   /// any exception returns false.
   /// </summary>
   public bool FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter, Dictionary<string, object> ClientFields)
   {
    try
    {
        int RowCount;
        if (Provider == ComboBox3Provider)
        {
           Provider.ResetParameters();
           if (AllowFilter)
           {
              // TrimEnd drops trailing spaces from the typed text before it is used as the filter.
              Provider.FiltroAtual = TextFilter.TrimEnd();
              Provider.FilterFields = "Distrito,Distrito_Nome";
           }
           DataTable DataTable = Provider.SelectItems(0, 100, out RowCount);
           Utility.FillComboBoxItems(ComboBox, 100, DataTable, "Distrito", "-Distrito#-Distrito_Nome");
           return (RowCount > 0) ;
        }
        else if (Provider == ComboBox2Provider)
        {
           Provider.ResetParameters();
           if (AllowFilter)
           {
              Provider.FiltroAtual = TextFilter.TrimEnd();
              Provider.FilterFields = "Coordenacao,Coordenacao_Nome";
           }
           try
 {
              // StartFilter narrows by the district in ClientFields["ComboBox3"]. The
              // five-argument overload passes null for ClientFields, so the indexer throws, the
              // catch skips the filter, and the list is not narrowed by district.
              Provider.StartFilter = Provider.Dao.PoeColAspas("Distrito") +" = "+ Provider.Dao.ToSql(ClientFields["ComboBox3"].ToString(), FieldType.Str, true);

           }
           catch
           {
           }
           DataTable DataTable = Provider.SelectItems(0, 100, out RowCount);
           Utility.FillComboBoxItems(ComboBox, 100, DataTable, "Coordenacao", " Coordenacao#-Coordenacao_Nome");
           return (RowCount > 0) ;
        }
        else if (Provider == ComboBox1Provider)
        {
           Provider.ResetParameters();
           if (AllowFilter)
           {
              Provider.FiltroAtual = TextFilter.TrimEnd();
              Provider.FilterFields = "Supervisao,Supervisao_Nome";
           }
           try
 {
              // Same cascade as the supervision lookup in GetComboItem, but with values taken from
              // ClientFields["ComboBox2"] and ClientFields["ComboBox3"].
              Provider.StartFilter = "("+ Provider.Dao.PoeColAspas("Coordenacao") +" = "+ Provider.Dao.ToSql(ClientFields["ComboBox2"].ToString(), FieldType.Str, true) + " ) and "+ Provider.Dao.PoeColAspas("Distrito") +" = "+ Provider.Dao.ToSql(ClientFields["ComboBox3"].ToString(), FieldType.Str, true);

           }
           catch
           {
           }
           DataTable DataTable = Provider.SelectItems(0, 100, out RowCount);
           Utility.FillComboBoxItems(ComboBox, 100, DataTable, "Supervisao", " Supervisao#-Supervisao_Nome");
           return (RowCount > 0) ;
        }
    }
    catch
    {
    }
        return false;
   }
   /// <summary>
   /// Works on an in-memory item list and shows at most 15 items. With filtering on and non-empty
   /// text, it keeps items whose Text contains the text ignoring case: "cen" matches "12-Centro".
   /// </summary>
   public bool FillCombo(List<RadComboBoxDataItem> ComboBoxDataItem, RadComboBox ComboBox, int NumberOfItems, string TextFilter, bool AllowFilter)
   {
      if (AllowFilter && (!String.IsNullOrEmpty(TextFilter)))
      {
         return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem.FindAll(delegate(RadComboBoxDataItem c) { return (c.Text.ToLower().Contains(TextFilter.ToLower())); }));
      }
      else return Utility.FillComboBoxItems(ComboBox, 15, ComboBoxDataItem);
   }
    public override bool Validate(GeneralDataProviderItem ProviderItem)
    {
        return ProviderItem.Errors.Count == 0; //if the result ist true, the new and eddit update will be allowed, otherwise not
    }
  }
}
