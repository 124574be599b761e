/*
 * Data provider for the supervisao table, using every field of bririvik_bravotra_supervisaoItem.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_supervisaoDataProvider : GeneralDataProvider
    {
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return bririvik_bravotra_supervisaoItem.CreateItemFields(true);
        }

        public bririvik_bravotra_supervisaoDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName,
                                            string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override string[] GetUniqueKeyFields()
        {
            // Three-column key: a row is matched on Supervisao, Coordenacao and Distrito together,
            // in that order.
            return new string[] { "Supervisao", "Coordenacao", "Distrito" };
        }
    }
}
