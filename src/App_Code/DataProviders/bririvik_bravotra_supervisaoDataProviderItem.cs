/*
 * Builds the field dictionary for a supervisao row: Supervisao and Supervisao_Nome as text, and
 * Coordenacao and Distrito as longs.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_supervisaoItem : GeneralDataProviderItem
    {
        /// <summary>
        /// Builds only the named fields and ignores DataBaseName. Callers that need the full set
        /// use CreateItemFields(true).
        /// </summary>
        public bririvik_bravotra_supervisaoItem(string DataBaseName, params string[] FieldNames)
        {
            Fields = CreateItemFields(false, FieldNames);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> TmpFields = new Dictionary<string, FieldBase>();

            if (AllFields || Contains(FieldNames, "Supervisao"))
                TmpFields.Add("Supervisao", new TextField("Supervisao", "", null, true));

            if (AllFields || Contains(FieldNames, "Supervisao_Nome"))
                TmpFields.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));

            if (AllFields || Contains(FieldNames, "Coordenacao"))
                TmpFields.Add("Coordenacao", new LongField("Coordenacao", "", null, true));

            if (AllFields || Contains(FieldNames, "Distrito"))
                TmpFields.Add("Distrito", new LongField("Distrito", "", null, true));
            return TmpFields;
        }
    }
}
