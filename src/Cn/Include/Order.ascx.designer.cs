namespace Web.Cn.Include
{
    public partial class Order
    {
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;

        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;

        protected global::System.Web.UI.WebControls.TextBox Title;

        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;

        protected global::System.Web.UI.WebControls.TextBox Content;

        protected global::System.Web.UI.WebControls.TextBox OrderRealName;

        protected global::System.Web.UI.WebControls.TextBox OrderTelephone;

        protected global::System.Web.UI.WebControls.TextBox OICQ;

        protected global::System.Web.UI.WebControls.TextBox Fax;

        protected global::System.Web.UI.WebControls.TextBox OrderEmail;

        protected global::System.Web.UI.WebControls.TextBox Msn;

        protected global::System.Web.UI.WebControls.TextBox CheckCode;

        protected global::System.Web.UI.WebControls.ImageButton ImageBtn;
    }
}
