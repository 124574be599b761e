/*
 * Data provider for the CONS_ENVIAR_IDPBSEDE source, built on GeneralDataProvider. All field
 * definitions come from bririvik_telmetor_CONS_ENVIAR_IDPBSEDEItem.CreateItemFields. The full set
 * is used for items, and a key-restricted set is used for filtering. No unique key fields are
 * declared.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using COMPONENTS.Data;
using PROJETO.UserInterface;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    public class bririvik_telmetor_CONS_ENVIAR_IDPBSEDEDataProvider : GeneralDataProvider
    {
        /// <summary>
        /// Hides the base indexer and reads the named field from the current Item.
        /// </summary>
        public new FieldBase this[string ColumnName]
        {
            get { return Item[ColumnName]; }
        }

        public override Dictionary<string, FieldBase> CreateItemFields()
        {
            // Always requests all eight fields.
            return bririvik_telmetor_CONS_ENVIAR_IDPBSEDEItem.CreateItemFields(true);
        }

        public bririvik_telmetor_CONS_ENVIAR_IDPBSEDEDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName,
                                            string IndexName, string Name)
            : base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
        {
        }

        public override string ProviderFilterExpression()
        {
            // Asks the item class for only the unique key fields and builds the filter from that
            // set.
            return GetFilterExpression(bririvik_telmetor_CONS_ENVIAR_IDPBSEDEItem.CreateItemFields(false, GetUniqueKeyFields()));
        }

        public override string[] GetUniqueKeyFields()
        {
            return null;
        }
    }
}
