// Stand-in for Telerik's RadComboBox (a commercial control, not available): a DropDownList that also
// renders a text box for the typed filter; Text is what was typed there.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadComboBox : DropDownList
    {
        public override string Text { get; set; } = "";

        protected override bool LoadPostData(string PostDataKey, NameValueCollection PostCollection)
        {
            Text = PostCollection[PostDataKey + "$text"] ?? "";
            return base.LoadPostData(PostDataKey, PostCollection);
        }

        protected override void Render(HtmlTextWriter Writer)
        {
            Writer.Write("<input name=\"" + UniqueID + "$text\" value=\"" + HttpUtility.HtmlAttributeEncode(Text) + "\" />");
            base.Render(Writer);
        }
    }

    public class RadComboBoxDataItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
