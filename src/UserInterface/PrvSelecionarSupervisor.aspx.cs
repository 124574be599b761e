/*
 * Fills three cascading Telerik combo boxes on each load and shows the text of ComboBox1's chosen
 * item in the Supervisor label. The combos are filled in the order 3, 2, 1, and each fill records
 * its selection in ClientFields, which every later fill receives, so each combo can depend on the
 * choices before it.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.UserInterface
{
    public class PrvSelecionarSupervisor : Page, IGeneralDataProvider
    {
        protected RadComboBox ComboBox3, ComboBox2, ComboBox1;
        protected Label Supervisor;
        PrvSelecionarSupervisorPageProvider PageProvider;
        /// <summary>
        /// Holds the selected value of each filled combo, keyed by control ID, for the rest of the
        /// request.
        /// </summary>
        Dictionary<string, object> ClientFields = new Dictionary<string, object>();

        public GeneralDataProvider DataProvider { get; set; }
        public string TableName { get { return "cordenacao"; } }
        public string DatabaseName { get { return "bririvik_bravotra"; } }

        protected void Page_Load(object sender, EventArgs e)
        {
            PageProvider = new PrvSelecionarSupervisorPageProvider(this);
            FillCombo(PageProvider.ComboBox3Provider, ComboBox3);
            FillCombo(PageProvider.ComboBox2Provider, ComboBox2);
            FillCombo(PageProvider.ComboBox1Provider, ComboBox1);
            PageProvider.AliasVariables["ComboBox3Field"] = ComboBox3.SelectedValue;
            PageProvider.AliasVariables["ComboBox2Field"] = ComboBox2.SelectedValue;
            // When GetComboItem gives null for ComboBox1's value, the label is emptied instead of
            // failing.
            GeneralDataProviderItem Item = PageProvider.GetComboItem(PageProvider.ComboBox1Provider, ComboBox1.SelectedValue);
            Supervisor.Text = Item == null ? "" : PageProvider.GetItemText(PageProvider.ComboBox1Provider, Item);
        }

        // Refills the combo from its provider, keeps the choice when it is still listed, and hands it to the next combo.
        void FillCombo(GeneralDataProvider Provider, RadComboBox ComboBox)
        {
            // The choice is read before the refill because the refill can change the selection; if
            // it is no longer listed, whatever the fill selected stays.
            string Chosen = ComboBox.SelectedValue;
            PageProvider.FillCombo(Provider, ComboBox, 100, ComboBox.Text, true, ClientFields);
            if (ComboBox.Items.FindByValue(Chosen) != null) ComboBox.SelectedValue = Chosen;
            ClientFields[ComboBox.ID] = ComboBox.SelectedValue;
        }
    }
}
