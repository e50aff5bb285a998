namespace Web.Include.Supply
{
    public partial class I1
    {
        protected WebBusinessClass WebBusinessClass1;
        protected AdvWord AdvWord1;
        protected AdvImage AdvImage1;
    }
}
