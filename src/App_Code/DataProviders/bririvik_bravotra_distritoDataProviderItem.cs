/*
 * Builds the field dictionary for a distrito row: Distrito as a long and Distrito_Nome as text.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_distritoItem : GeneralDataProviderItem
    {
        /// <summary>
        /// The only constructor builds just the named fields and ignores DataBaseName. The provider
        /// gets the full set by calling CreateItemFields(true) directly instead.
        /// </summary>
        public bririvik_bravotra_distritoItem(string DataBaseName, params string[] FieldNames)
        {
            Fields = CreateItemFields(false, FieldNames);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> TmpFields = new Dictionary<string, FieldBase>();

            if (AllFields || Contains(FieldNames, "Distrito"))
                TmpFields.Add("Distrito", new LongField("Distrito", "", null, true));

            if (AllFields || Contains(FieldNames, "Distrito_Nome"))
                TmpFields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
            return TmpFields;
        }
    }
}
