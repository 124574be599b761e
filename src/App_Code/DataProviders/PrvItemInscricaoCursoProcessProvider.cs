/*
 * Adds one to Inscritos on the rows of the configured table whose Turma equals the value in the
 * alias variables, using the database object chosen by name.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class PrvItemInscricaoCursoProcessProvider
    {
        string TableName, DataBaseName;

        public PrvItemInscricaoCursoProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            this.TableName = TableName;
            this.DataBaseName = DataBaseName;
        }

        // Enrolls one more student in the class AliasVariables["Turma"], inside the caller's transaction.
        public void ExecutePreDefinedProcess(GeneralDataProviderItem Item, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            DataAccessObject Dao = AllDaos[DataBaseName];
            // The increment runs in SQL, so every matching row goes up by one and nothing changes
            // when no row matches; a missing "Turma" key throws KeyNotFoundException.
            Dao.ExecuteNonQuery("UPDATE " + Dao.PoeColAspas(TableName) + " SET Inscritos = Inscritos + 1 WHERE Turma = " + Dao.ToSql(AliasVariables["Turma"], FieldType.Str, true));
        }
    }
}
