/*
 * Data provider for TB_CORRENTISTA: its fields are the full set built by
 * bririvik_bravotra_TB_CORRENTISTAItem, and COR_ID alone identifies a record.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_TB_CORRENTISTADataProvider : GeneralDataProvider
    {
        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            return bririvik_bravotra_TB_CORRENTISTAItem.CreateItemFields(true);
        }

        public bririvik_bravotra_TB_CORRENTISTADataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName,
                                            string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override string[] GetUniqueKeyFields()
        {
            // Single-column key, and COR_ID is built as a LongField, so key values are numeric.
            return new string[] { "COR_ID" };
        }
    }
}
