/*
 * Pairs an IDKarty value with an integer in two public fields.
 */
namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Database
{
    class IdKartyCisloOtiskuRow
    {
        public BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury.IDKarty IdKarty;
        public int CisloOtisku; 
    }
}
