// Stand-in for COMPONENTS, the code generator's runtime library (not available): written from its
// callers in src/, with only the members they call, reading MariaDB through MySqlConnector.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI.WebControls;
using MySqlConnector;
using PROJETO;
using Telerik.Web.UI;

namespace COMPONENTS.Controls { }
namespace COMPONENTS.Database { }
namespace COMPONENTS.Administration { }
namespace COMPONENTS.Reporting { }

namespace PROJETO
{
    public abstract class Process
    {
        public abstract void Execute(COMPONENTS.Data.DataAccessObject Dao);
    }
}

namespace COMPONENTS.Data
{
    public enum FieldType { Str }
    public enum FormPositioningEnum { First }
    public enum EntryCommand { Insert, Update, Delete }

    public interface IGeneralDataProvider
    {
        GeneralDataProvider DataProvider { get; set; }
        string TableName { get; }
        string DatabaseName { get; }
    }

    public class Entry
    {
        public string Title;
        public List<object> EntryItems = new List<object>();
    }

    public static class DataProcessEntry
    {
        public static void ExecuteProcess(List<Process> Processes, DataAccessObject Dao)
        {
            foreach (Process Process in Processes) Process.Execute(Dao);
        }
    }

    public abstract class GeneralProvider
    {
        public IGeneralDataProvider MainProvider;
        public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();
        public Dictionary<string, Process> Process, ReverseProcess;
        public Dictionary<string, Entry> Entries;
        public abstract GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);
        public abstract void FillAuxiliarTables();
        public virtual string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) { return ""; }
        public virtual object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) { return null; }
        public virtual int GetMaxProcessLanc() { return 0; }
        public virtual void GetTableIdentity() { }
        public virtual string CreateProcessBeforeInsert(string FieldName) { return ""; }
        public virtual void CreateProcess(int Pos) { }
        public virtual void CreateReverseProcess(int Pos, string SituationProcess) { }
        public virtual void CreateEntries(EntryCommand EntryCommand) { }
        public virtual void CreateEntriesItems(Entry Entry, int vgNparc) { }
        public virtual GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) { return null; }
        public virtual bool Validate(GeneralDataProviderItem ProviderItem) { return true; }
    }

    public class FieldBase
    {
        object Value;
        public FieldBase(string Name, string Caption, object Value, bool AllowNull) { SetValue(Value); }
        public object GetValue() { return Value; }
        public void SetValue(object Value) { this.Value = Value is DBNull ? null : Value; }
        public string GetFormattedValue() { return Convert.ToString(Value, CultureInfo.InvariantCulture); }
    }

    public class LongField : FieldBase
    {
        public LongField(string Name, string Caption, object Value, bool AllowNull) : base(Name, Caption, Value, AllowNull) { }
    }

    public class TextField : FieldBase
    {
        public TextField(string Name, string Caption, object Value, bool AllowNull) : base(Name, Caption, Value, AllowNull) { }
    }

    public class DecimalField : FieldBase
    {
        public DecimalField(string Name, string Caption, object Value, bool AllowNull) : base(Name, Caption, Value, AllowNull) { }
    }

    public class GeneralDataProviderItem
    {
        public Dictionary<string, FieldBase> Fields = new Dictionary<string, FieldBase>();
        public List<string> Errors = new List<string>();
        public FieldBase this[string FieldName] { get { return Fields[FieldName]; } }
        public static bool Contains(string[] FieldNames, string FieldName) { return FieldNames != null && FieldNames.Contains(FieldName); }
        public virtual void Validate(GeneralDataProvider Provider) { }
    }

    public class DataProviderParameter
    {
        public FieldBase Parameter;
    }

    public abstract class GeneralDataProvider
    {
        public delegate void CreatingParametersEventHandler(GeneralDataProvider Provider);
        public event CreatingParametersEventHandler CreatingParameters;
        public GeneralProvider PageProvider;
        public string TableName, DataBaseName, IndexName, FiltroAtual, FilterFields, StartFilter;
        public GeneralDataProviderItem Item;
        public Dictionary<string, DataProviderParameter> Parameters = new Dictionary<string, DataProviderParameter>();
        DataAccessObject _Dao;
        public DataAccessObject Dao { get { return _Dao ?? (_Dao = Utility.GetDAO(DataBaseName)); } }

        public GeneralDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name, string Filter, bool ReadOnly)
        {
            this.TableName = TableName; this.DataBaseName = DataBaseName; this.IndexName = IndexName;
            if (!string.IsNullOrEmpty(IndexName))
            {
                Dictionary<string, FieldBase> Fields = CreateItemFields();
                foreach (string Key in GetUniqueKeyFields())
                    Parameters.Add(Key, new DataProviderParameter { Parameter = Fields[Key] });
            }
        }

        public abstract Dictionary<string, FieldBase> CreateItemFields();
        public abstract string[] GetUniqueKeyFields();

        public virtual string ProviderFilterExpression()
        {
            return GetFilterExpression(CreateItemFields().Where(Field => GeneralDataProviderItem.Contains(GetUniqueKeyFields(), Field.Key)).ToDictionary(Field => Field.Key, Field => Field.Value));
        }

        public string GetFilterExpression(Dictionary<string, FieldBase> Fields)
        {
            return string.Join(" AND ", Fields.Keys.Select(Field => Equal(Field, Item[Field].GetValue())));
        }

        public static void GeneralCreatingParameters(GeneralDataProvider Provider)
        {
            foreach (var Parameter in Provider.Parameters)
                if (Provider.PageProvider.AliasVariables.TryGetValue(Parameter.Key, out object Value)) Parameter.Value.Parameter.SetValue(Value);
        }

        public void ResetParameters()
        {
            foreach (DataProviderParameter Parameter in Parameters.Values) Parameter.Parameter.SetValue(null);
            FiltroAtual = FilterFields = StartFilter = null;
            if (CreatingParameters != null) CreatingParameters(this);
        }

        public DataTable SelectItems(int Start, int Count, out int RowCount)
        {
            DataTable Table = Dao.GetDataTable(Select(!string.IsNullOrEmpty(FilterFields), new string[0]) + " LIMIT " + Start + "," + Count);
            RowCount = Table.Rows.Count;
            return Table;
        }

        public void SelectItem(int PageNumber, FormPositioningEnum Positioning, bool Refresh, GeneralDataProviderItem Item)
        {
            Load(new string[0], Item);
        }

        public void FindRecord(string IndexName, bool Refresh, params object[] Values)
        {
            Load(GetUniqueKeyFields().Select((Field, Index) => Equal(Field, Values[Index])), PageProvider.GetDataProviderItem(this));
        }

        public void FindRecord(Dictionary<string, object> Values)
        {
            Load(Values.Select(Value => Equal(Value.Key, Value.Value)), PageProvider.GetDataProviderItem(this));
        }

        void Load(IEnumerable<string> Conditions, GeneralDataProviderItem Target)
        {
            DataTable Table = Dao.GetDataTable(Select(false, Conditions) + " LIMIT 1");
            if (Table.Rows.Count > 0)
                foreach (var Field in Target.Fields)
                    if (Table.Columns.Contains(Field.Key)) Field.Value.SetValue(Table.Rows[0][Field.Key]);
            Item = Target;
        }

        string Equal(string Field, object Value)
        {
            return Dao.PoeColAspas(Field) + " = " + Dao.ToSql(Value, FieldType.Str, true);
        }

        string Select(bool TextFilter, IEnumerable<string> Conditions)
        {
            List<string> Where = new List<string>(Conditions);
            if (!string.IsNullOrEmpty(StartFilter)) Where.Add("(" + StartFilter + ")");
            if (!string.IsNullOrEmpty(FiltroAtual))
                Where.Add("(" + (TextFilter ? string.Join(" OR ", FilterFields.Split(',').Select(Field => Dao.PoeColAspas(Field) + " LIKE " + Dao.ToSql("%" + FiltroAtual + "%", FieldType.Str, true))) : FiltroAtual) + ")");
            foreach (var Parameter in Parameters)
                if (Parameter.Value.Parameter.GetValue() != null) Where.Add(Equal(Parameter.Key, Parameter.Value.Parameter.GetValue()));
            string[] Keys = GetUniqueKeyFields();
            return "SELECT * FROM " + Dao.PoeColAspas(TableName) + (Where.Count > 0 ? " WHERE " + string.Join(" AND ", Where) : "")
                + (Keys != null ? " ORDER BY " + string.Join(", ", Keys.Select(Dao.PoeColAspas)) : "");
        }
    }

    public class DataAccessObject
    {
        MySqlConnection Connection;
        MySqlTransaction Transaction;

        public DataAccessObject(string ConnectionString) { Connection = new MySqlConnection(ConnectionString); }

        public void OpenConnection() { if (Connection.State != ConnectionState.Open) Connection.Open(); }
        public void BeginTrans() { Transaction = Connection.BeginTransaction(); }
        public void CommitTrans() { Transaction.Commit(); Close(); }
        public void RollBack() { Transaction.Rollback(); Close(); }
        void Close() { Transaction = null; Connection.Close(); }

        public string PoeColAspas(string Name) { return "`" + Name.Replace("`", "``") + "`"; }

        public string ToSql(object Value, FieldType Type, bool Quoted)
        {
            return "'" + Convert.ToString(Value, CultureInfo.InvariantCulture).Replace("\\", "\\\\").Replace("'", "\\'") + "'";
        }

        public DataTable GetDataTable(string Sql)
        {
            DataTable Table = new DataTable();
            Run(Sql, Command => { using (var Reader = Command.ExecuteReader()) Table.Load(Reader); });
            return Table;
        }

        public void ExecuteNonQuery(string Sql) { Run(Sql, Command => Command.ExecuteNonQuery()); }

        void Run(string Sql, Action<MySqlCommand> Action)
        {
            OpenConnection();
            try { using (var Command = new MySqlCommand(Sql, Connection, Transaction)) Action(Command); }
            finally { if (Transaction == null) Connection.Close(); }
        }
    }

    public static class Utility
    {
        public static DataAccessObject GetDAO(string Name)
        {
            return new DataAccessObject(ConfigurationManager.ConnectionStrings[Name].ConnectionString);
        }

        public static bool FillComboBoxItems(RadComboBox ComboBox, int NumberOfItems, DataTable Table, string ValueField, string TextFields)
        {
            return FillComboBoxItems(ComboBox, NumberOfItems, Table.Rows.Cast<DataRow>().Select(Row => new RadComboBoxDataItem
            {
                Value = Row[ValueField].ToString(),
                Text = string.Concat(TextFields.Split('#').Select((Field, Index) => (Index > 0 ? Field.Substring(0, 1) : "") + Row[Field.Substring(1)]))
            }).ToList());
        }

        public static bool FillComboBoxItems(RadComboBox ComboBox, int NumberOfItems, List<RadComboBoxDataItem> Items)
        {
            ComboBox.Items.Clear();
            foreach (RadComboBoxDataItem Item in Items.Take(NumberOfItems)) ComboBox.Items.Add(new ListItem(Item.Text, Item.Value));
            return ComboBox.Items.Count > 0;
        }
    }
}
