using Microsoft.EntityFrameworkCore;

namespace FenneVia.Data.FENSANEX1Models
{
    public partial class FENSANEXTest1Context : DbContext
    {
    }
}
