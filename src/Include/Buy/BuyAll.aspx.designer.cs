namespace Web.Include.Buy
{
    public partial class BuyAll1
    {
        protected A1 A11;
        protected B1 B11;
        protected BuyRight BuyRight1;
    }
}
