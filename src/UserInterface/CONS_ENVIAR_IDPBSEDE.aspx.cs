/*
 * Fills a grid from the CONS_ENVIAR_IDPBSEDE data provider when the page loads.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;

namespace PROJETO.UserInterface
{
    public class CONS_ENVIAR_IDPBSEDE : Page
    {
        protected GridView Grid;

        protected void Page_Load(object sender, EventArgs e)
        {
            int RowCount;
            // Runs on every load, postbacks included, so the grid is rebuilt each time; RowCount
            // receives a count from SelectItems but is not displayed.
            Grid.DataSource = new bririvik_telmetor_CONS_ENVIAR_IDPBSEDEDataProvider(null, "CONS_ENVIAR_IDPBSEDE", "bririvik_telmetor", "", "CONS_ENVIAR_IDPBSEDE").SelectItems(0, 100, out RowCount);
            Grid.DataBind();
        }
    }
}
