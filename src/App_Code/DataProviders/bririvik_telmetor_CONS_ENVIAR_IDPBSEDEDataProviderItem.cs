/*
 * Item type holding eight typed fields: IDs, names, reference month and year, and revenue and
 * expense totals. The static CreateItemFields builds either all of them or a named subset, and the
 * provider uses it too. The Dao is resolved lazily from the database name given to the
 * constructor.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;
using System.Collections.Generic;
using PROJETO.UserInterface;

namespace PROJETO.DataProviders
{
    public class bririvik_telmetor_CONS_ENVIAR_IDPBSEDEItem : GeneralDataProviderItem
    {
        string DataBaseName;

        private DataAccessObject _Dao;
        public DataAccessObject Dao
        {
            get
            {
                // Resolved on first use from DataBaseName and cached for the item's lifetime.
                if (_Dao == null)
                    _Dao = Utility.GetDAO(DataBaseName);
                return _Dao;
            }
        }
        
        /// <summary>
        /// Passes AllFields true with an empty name list, so every field is created.
        /// </summary>
        public bririvik_telmetor_CONS_ENVIAR_IDPBSEDEItem(string DataBaseName)
            : this(DataBaseName, true)
        {

        }

        /// <summary>
        /// Creates only the named fields. An empty list gives an item with no fields.
        /// </summary>
        public bririvik_telmetor_CONS_ENVIAR_IDPBSEDEItem(string DataBaseName, params string[] FieldNames)
        :this(DataBaseName, false, FieldNames)
        {
        }

        bririvik_telmetor_CONS_ENVIAR_IDPBSEDEItem(string DataBaseName, bool AllFields, params string[] FieldNames)
        {
            this.DataBaseName = DataBaseName;
            Fields = CreateItemFields(AllFields, FieldNames);
        }


        public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
        {
            Dictionary<string, FieldBase> TmpFields = new Dictionary<string, FieldBase>();

            // Each field is added if all fields are wanted or its name appears in FieldNames. All
            // eight are created unset with the same empty second argument.
            if (AllFields || Contains(FieldNames, "CAT_ID"))
                TmpFields.Add("CAT_ID", new LongField("CAT_ID", "", null, true));

            if (AllFields || Contains(FieldNames, "CAT_NOME"))
                TmpFields.Add("CAT_NOME", new TextField("CAT_NOME", "", null, true));

            if (AllFields || Contains(FieldNames, "GC_ID"))
                TmpFields.Add("GC_ID", new LongField("GC_ID", "", null, true));

            if (AllFields || Contains(FieldNames, "GC_NOME"))
                TmpFields.Add("GC_NOME", new TextField("GC_NOME", "", null, true));

            if (AllFields || Contains(FieldNames, "mesReferencia"))
                TmpFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));

            if (AllFields || Contains(FieldNames, "anoReferencia"))
                TmpFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));

            if (AllFields || Contains(FieldNames, "TotalReceita"))
                TmpFields.Add("TotalReceita", new DecimalField("TotalReceita", "", null, true));

            if (AllFields || Contains(FieldNames, "TotalDespesa"))
                TmpFields.Add("TotalDespesa", new DecimalField("TotalDespesa", "", null, true));

            // For a subset, the dictionary is rebuilt in the order the caller listed the names.
            // For example, {"GC_NOME","CAT_ID"} gives GC_NOME then CAT_ID. A name outside the
            // eight makes the indexer throw KeyNotFoundException. A repeated name makes Add throw
            // ArgumentException.
            if (!AllFields)
            {
                Dictionary<string, FieldBase> FilteredFields = new Dictionary<string, FieldBase>();
                foreach (string FieldName in FieldNames)
                    FilteredFields.Add(FieldName, TmpFields[FieldName]);
                TmpFields = FilteredFields;
            }
            return TmpFields;
        }

        /// <summary>
        /// No checks are made, so any field values are accepted.
        /// </summary>
        public override void Validate(GeneralDataProvider provider)
        {
        }
    }
}
