// Stand-in for Pastel.Evolution.Module, the accounting modules. The values are TrCodes.iModule
// numbers as the program's own SQL uses them (5 receivables, 6 payables).
namespace Pastel.Evolution
{
    public enum Module
    {
        AR = 5,
        AP = 6
    }
}
