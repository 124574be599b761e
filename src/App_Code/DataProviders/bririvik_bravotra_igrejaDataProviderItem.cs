/*
 * Builds the field dictionary for an igreja row: two text fields, nome and website, both starting
 * null.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_igrejaItem : GeneralDataProviderItem
    {
        public bririvik_bravotra_igrejaItem(string DataBaseName)
        {
            // DataBaseName is not used, and both fields are always created; no constructor builds
            // a partial set.
            Fields = CreateItemFields(true);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> TmpFields = new Dictionary<string, FieldBase>();

            if (AllFields || Contains(FieldNames, "nome"))
                TmpFields.Add("nome", new TextField("nome", "", null, true));

            if (AllFields || Contains(FieldNames, "website"))
                TmpFields.Add("website", new TextField("website", "", null, true));
            return TmpFields;
        }
    }
}
