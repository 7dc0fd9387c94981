namespace FenneVia.Data.FENSANEX2Models
{
    public partial class SalaryTypes
    {
    }
}
