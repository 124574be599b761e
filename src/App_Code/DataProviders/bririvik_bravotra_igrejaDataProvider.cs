/*
 * Data provider for the igreja table, using both fields of bririvik_bravotra_igrejaItem.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_igrejaDataProvider : GeneralDataProvider
    {
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return bririvik_bravotra_igrejaItem.CreateItemFields(true);
        }

        public bririvik_bravotra_igrejaDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName,
                                            string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override string[] GetUniqueKeyFields()
        {
            // The key is the text column nome, so a row is matched by its name rather than by a
            // number.
            return new string[] { "nome" };
        }
    }
}
