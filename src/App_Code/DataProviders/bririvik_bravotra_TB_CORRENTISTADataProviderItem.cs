/*
 * Builds the field dictionary for a TB_CORRENTISTA row: COR_ID as a long, and COR_NOME and
 * COR_EMAIL as text, each with an empty caption and a null starting value.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_TB_CORRENTISTAItem : GeneralDataProviderItem
    {
        public bririvik_bravotra_TB_CORRENTISTAItem(string DataBaseName)
        {
            // DataBaseName is not used, and all three fields are always created.
            Fields = CreateItemFields(true);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> TmpFields = new Dictionary<string, FieldBase>();

            // With AllFields false, only the listed names are added; for example, (false,
            // "COR_EMAIL") gives a single entry.
            if (AllFields || Contains(FieldNames, "COR_ID"))
                TmpFields.Add("COR_ID", new LongField("COR_ID", "", null, true));

            if (AllFields || Contains(FieldNames, "COR_NOME"))
                TmpFields.Add("COR_NOME", new TextField("COR_NOME", "", null, true));

            if (AllFields || Contains(FieldNames, "COR_EMAIL"))
                TmpFields.Add("COR_EMAIL", new TextField("COR_EMAIL", "", null, true));
            return TmpFields;
        }
    }
}
