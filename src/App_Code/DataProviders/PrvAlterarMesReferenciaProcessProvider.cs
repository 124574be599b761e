/*
 * Sets Fechado to 0 on the rows of the configured table whose month and year match the server's
 * current date, through the database object picked by name from the caller's set.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class PrvAlterarMesReferenciaProcessProvider
    {
        string TableName, DataBaseName;

        public PrvAlterarMesReferenciaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            this.TableName = TableName;
            this.DataBaseName = DataBaseName;
        }

        // Reopens the current month, inside the caller's transaction.
        public void ExecutePreDefinedProcess(GeneralDataProviderItem Item, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            DataAccessObject Dao = AllDaos[DataBaseName];
            // Month and year come from DateTime.Today on the server, so a call made in month 3
            // matches only rows with mesReferencia = 3 of that year.
            Dao.ExecuteNonQuery("UPDATE " + Dao.PoeColAspas(TableName) + " SET Fechado = 0 WHERE mesReferencia = " + DateTime.Today.Month + " AND anoReferencia = " + DateTime.Today.Year);
        }
    }
}
