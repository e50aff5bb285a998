namespace Web.En.Include
{
    public partial class Order
    {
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
    }
}
