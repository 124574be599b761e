/*
 * Data provider for the distrito table. It uses every field of bririvik_bravotra_distritoItem,
 * with Distrito as its only key.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_distritoDataProvider : GeneralDataProvider
    {
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return bririvik_bravotra_distritoItem.CreateItemFields(true);
        }

        public bririvik_bravotra_distritoDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName,
                                            string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override string[] GetUniqueKeyFields()
        {
            // Distrito is built as a LongField, so the key holds a numeric value.
            return new string[] { "Distrito" };
        }
    }
}
