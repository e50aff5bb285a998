namespace Web.Include.Supply
{
    public partial class K1
    {
        protected WebFeature WebFeature1;
        protected WebFeature WebFeature2;
        protected WebFeature WebFeature3;
        protected WebFeature WebFeature4;
        protected WebFeature WebFeature5;
    }
}
