/*
 * Builds the field dictionary for a cordenacao row: Coordenacao and Distrito as longs, and
 * Coordenacao_Nome as text.
 */
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public class bririvik_bravotra_cordenacaoItem : GeneralDataProviderItem
    {
        public bririvik_bravotra_cordenacaoItem(string DataBaseName)
        {
            // DataBaseName is not used, and every field is created.
            Fields = CreateItemFields(true);
        }

        public bririvik_bravotra_cordenacaoItem(string DataBaseName, params string[] FieldNames)
        {
            // Only the named fields are created. For example, (db, "Distrito", "Coordenacao")
            // gives Coordenacao and then Distrito, in this method's order rather than the
            // caller's.
            Fields = CreateItemFields(false, FieldNames);
        }

        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> TmpFields = new Dictionary<string, FieldBase>();

            // Each field is tested once, so a name repeated in FieldNames still yields one entry,
            // and Add never meets a duplicate key.
            if (AllFields || Contains(FieldNames, "Coordenacao"))
                TmpFields.Add("Coordenacao", new LongField("Coordenacao", "", null, true));

            if (AllFields || Contains(FieldNames, "Coordenacao_Nome"))
                TmpFields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));

            if (AllFields || Contains(FieldNames, "Distrito"))
                TmpFields.Add("Distrito", new LongField("Distrito", "", null, true));
            return TmpFields;
        }
    }
}
